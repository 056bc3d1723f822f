/*
 * Checks the volume control through its return codes: 0 for success, 1 for a failed call and
 * 0x80004003 for a null output pointer. Each test opens its own control, and the using blocks
 * dispose it even when an assertion fails.
 */
namespace CommonWrapper.Tests
{

using Xunit;

// The stand-in mixer is shared by the process, so these tests stay in one class and run in turn.
public class CVolumeControlTests
{
    [Fact]
    public unsafe void SetVolumeIsClampedAndReadBack()
    {
        // Starting at -1, outside the 0 to 100 range, proves that GetVolume wrote the 42.
        int lValue = -1;
        using (CVolumeControl control = new CVolumeControl())
        {
            Assert.Equal(0, control.Init(null));
            Assert.Equal(0, control.SetVolume(42));
            Assert.Equal(0, control.GetVolume(&lValue));
            Assert.Equal(42, lValue);
            // Out-of-range values are expected to be clamped rather than rejected: 150 reads back
            // as 100 and -5 as 0.
            control.SetVolume(150);
            control.GetVolume(&lValue);
            Assert.Equal(100, lValue);
            control.SetVolume(-5);
            control.GetVolume(&lValue);
            Assert.Equal(0, lValue);
        }
    }

    [Fact]
    public unsafe void SetMuteIsReadBack()
    {
        bool bIsMute = false;
        using (CVolumeControl control = new CVolumeControl())
        {
            control.Init(null);
            Assert.Equal(0, control.SetMute(true));
            Assert.Equal(0, control.GetMute(&bIsMute));
            Assert.True(bIsMute);
            control.SetMute(false);
            control.GetMute(&bIsMute);
            Assert.False(bIsMute);
        }
    }

    [Fact]
    public unsafe void UnInitClosesTheMixer()
    {
        int lValue = -1;
        using (CVolumeControl control = new CVolumeControl())
        {
            control.Init(null);
            Assert.Equal(0, control.UnInit());
            // Closing a control that is already closed is expected to fail with 1.
            Assert.Equal(1, control.UnInit());
            // A failed GetVolume is still expected to overwrite the -1 with 0.
            Assert.Equal(1, control.GetVolume(&lValue));
            Assert.Equal(0, lValue);
        }
    }

    [Fact]
    public unsafe void NullOutputPointersReturnEPointer()
    {
        using (CVolumeControl control = new CVolumeControl())
        {
            control.Init(null);
            Assert.Equal(unchecked((int) 0x80004003), control.GetVolume(null));
            Assert.Equal(unchecked((int) 0x80004003), control.GetMute(null));
        }
    }

    [Fact]
    public unsafe void EveryCallFailsAfterDispose()
    {
        int lValue = 0;
        bool bIsMute = false;
        CVolumeControl control = new CVolumeControl();
        control.Dispose();
        // After Dispose, every call, Init included, is expected to return 1.
        Assert.Equal(1, control.Init(null));
        Assert.Equal(1, control.UnInit());
        Assert.Equal(1, control.GetVolume(&lValue));
        Assert.Equal(1, control.SetVolume(50));
        Assert.Equal(1, control.SetMute(true));
        Assert.Equal(1, control.GetMute(&bIsMute));
        // A second Dispose must not throw, or the test fails.
        control.Dispose();
    }
}}
