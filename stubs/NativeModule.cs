// Stand-in for the native half of the C++/CLI assembly, which is not in this repo: the native audio
// control class, the window handle type, the C++ runtime's new and delete, and the machine's audio
// mixer. The mixer is one master volume and one mute setting for the whole process, shared by every
// control; the window handle is taken and not used.

using System.Runtime.InteropServices;

public struct HWND__
{
}

public struct SonyVzAudioControl
{
    // Nonzero while the mixer is open.
    public int m_bOpen;
}

public static unsafe class NativeModule
{
    private static int s_lVolume = 100;
    private static bool s_bIsMute = false;

    public static void* New(int cb)
    {
        return NativeMemory.Alloc((nuint) cb);
    }

    public static void Delete(void* p)
    {
        NativeMemory.Free(p);
    }

    public static SonyVzAudioControl* SonyVzAudioControlConstruct(SonyVzAudioControl* pThis)
    {
        pThis->m_bOpen = 0;
        return pThis;
    }

    public static void SonyVzAudioControlDestruct(SonyVzAudioControl* pThis)
    {
        pThis->m_bOpen = 0;
    }

    public static bool SonyVzAudioControlInit(SonyVzAudioControl* pThis, HWND__* hWnd)
    {
        pThis->m_bOpen = 1;
        return true;
    }

    public static bool SonyVzAudioControlUnInit(SonyVzAudioControl* pThis)
    {
        if (pThis->m_bOpen == 0)
        {
            return false;
        }
        pThis->m_bOpen = 0;
        return true;
    }

    public static bool SonyVzAudioControlGetVolume(SonyVzAudioControl* pThis, int* pValue)
    {
        if (pThis->m_bOpen == 0)
        {
            return false;
        }
        *pValue = s_lVolume;
        return true;
    }

    public static bool SonyVzAudioControlSetVolume(SonyVzAudioControl* pThis, int lValue)
    {
        if (pThis->m_bOpen == 0)
        {
            return false;
        }
        s_lVolume = lValue;
        return true;
    }

    public static bool SonyVzAudioControlSetMute(SonyVzAudioControl* pThis, bool bIsMute)
    {
        if (pThis->m_bOpen == 0)
        {
            return false;
        }
        s_bIsMute = bIsMute;
        return true;
    }

    public static bool SonyVzAudioControlGetMute(SonyVzAudioControl* pThis)
    {
        return pThis->m_bOpen != 0 && s_bIsMute;
    }
}
