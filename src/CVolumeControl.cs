/*
 * Wraps a natively allocated audio control object in an IDisposable class that returns COM-style
 * integer results. The constructor gets raw native memory and runs the native constructor in place
 * on it. Every later method reads the single pointer field. Each returns 1 when that pointer is
 * null or the native call reports false, and 0 on success. Dispose or the finalizer runs the
 * native destructor, frees the memory and nulls the pointer, so calls made after that take the
 * failure path. The code enforces no call order between Init, the volume and mute methods, and
 * UnInit.
 */
namespace CommonWrapper
{

using System;
using System.Runtime.InteropServices;

public class CVolumeControl : IDisposable
{
    /// <summary>
    /// The owned native object. It is null when allocation failed or after disposal, and every
    /// method checks it before calling into native code.
    /// </summary>
    private unsafe SonyVzAudioControl* m_pSonyVzAudioControl;

    public unsafe CVolumeControl()
    {
        this.m_pSonyVzAudioControl = null;
        // Only raw memory is obtained here. The object is not usable until the native constructor
        // runs on it below.
        SonyVzAudioControl* pMemory = (SonyVzAudioControl*) NativeModule.New(4);
        bool bConstructed = false;
        SonyVzAudioControl* pControl;
        // If the native constructor throws, bConstructed stays false and the finally block frees
        // the raw block, so nothing leaks.
        try
        {
            // A failed allocation does not throw. The wrapper is built with a null pointer, and
            // each method later returns 1 (GetVolume and GetMute still return the null-pointer
            // code first when given a null output).
            if (pMemory != null)
            {
                pControl = NativeModule.SonyVzAudioControlConstruct(pMemory);
                bConstructed = true;
            }
            else
            {
                pControl = null;
                bConstructed = true;
            }
        }
        finally
        {
            if (!bConstructed)
            {
                NativeModule.Delete(pMemory);
            }
        }
        this.m_pSonyVzAudioControl = pControl;
    }
    
    
    
    
    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization. It frees the
    /// native object through Release.
    /// </summary>
    ~CVolumeControl()
    {
        this.Dispose(false);
    }
    
    
    
    
    /// <summary>
    /// Destructs before freeing, then nulls the field, so a repeated call does nothing.
    /// </summary>
    private unsafe void Destroy()
    {
        SonyVzAudioControl* pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            NativeModule.SonyVzAudioControlDestruct(pControl);
            NativeModule.Delete(pControl);
        }
        this.m_pSonyVzAudioControl = null;
    }
    
    
    
    
    private unsafe void Release()
    {
        SonyVzAudioControl* pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            NativeModule.SonyVzAudioControlDestruct(pControl);
            NativeModule.Delete(pControl);
        }
        this.m_pSonyVzAudioControl = null;
    }
    
    
    
    
    /// <summary>
    /// Returns 0 when native initialization with the window handle succeeds, and 1 when it fails or
    /// there is no native object.
    /// </summary>
    public unsafe int Init(HWND__* hWnd)
    {
        int hr;
        SonyVzAudioControl* pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            if (!NativeModule.SonyVzAudioControlInit(pControl, hWnd))
            {
                hr = 1;
            }
            else
            {
                hr = 0;
            }
        }
        else
        {
            hr = 1;
        }
        return hr;
    }
    
    
    
    
    public unsafe int UnInit()
    {
        int hr;
        SonyVzAudioControl* pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            if (!NativeModule.SonyVzAudioControlUnInit(pControl))
            {
                hr = 1;
            }
            else
            {
                hr = 0;
            }
        }
        else
        {
            hr = 1;
        }
        return hr;
    }
    
    
    
    
    public unsafe int GetVolume(int* pValue)
    {
        SonyVzAudioControl* pControl;
        int hr = 1;
        if (pValue == null)
        {
            // A null output pointer returns the COM E_POINTER code instead of 1, so callers can
            // tell a bad argument from a native failure.
            return unchecked((int) 0x80004003);
        }
        *pValue = 0;
        // The output was zeroed first, so on a 1 result the caller reads 0 unless the native call
        // wrote to it.
        pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            if (!NativeModule.SonyVzAudioControlGetVolume(pControl, pValue))
            {
                hr = 1;
            }
            else
            {
                hr = 0;
            }
        }
        return hr;
    }
    
    
    
    
    public unsafe int SetVolume(int lValue)
    {
        int hr = 1;
        // Clamps the value to 0..100 before the native call. For example, 150 is sent as 100 and
        // -5 is sent as 0. Clamping never changes the return code.
        if (lValue > 100)
        {
            lValue = 100;
        }
        else if (lValue < 0)
        {
            lValue = 0;
        }
        SonyVzAudioControl* pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            if (!NativeModule.SonyVzAudioControlSetVolume(pControl, lValue))
            {
                hr = 1;
            }
            else
            {
                hr = 0;
            }
        }
        return hr;
    }
    
    
    
    
    public unsafe int SetMute([MarshalAs(UnmanagedType.U1)] bool bIsMute)
    {
        int hr;
        SonyVzAudioControl* pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            if (!NativeModule.SonyVzAudioControlSetMute(pControl, bIsMute))
            {
                hr = 1;
            }
            else
            {
                hr = 0;
            }
        }
        else
        {
            hr = 1;
        }
        return hr;
    }
    
    
    
    
    public unsafe int GetMute(bool* pIsMute)
    {
        if (pIsMute == null)
        {
            return unchecked((int) 0x80004003);
        }
        // The native getter returns the mute state directly, so any non-null object yields 0. The
        // output is left untouched when there is no object.
        SonyVzAudioControl* pControl = this.m_pSonyVzAudioControl;
        if (pControl != null)
        {
            *pIsMute = NativeModule.SonyVzAudioControlGetMute(pControl);
            return 0;
        }
        return 1;
    }
    
    
    
    
    /// <summary>
    /// Both branches destruct and free the native object and null the field, so a second Dispose is
    /// a no-op. The false branch is the finalizer's path and goes through Release.
    /// </summary>
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        SonyVzAudioControl* pControl;
        if (bDisposing == false)
        {
            this.Release();
        }
        else
        {
            pControl = this.m_pSonyVzAudioControl;
            if (pControl != null)
            {
                NativeModule.SonyVzAudioControlDestruct(pControl);
                NativeModule.Delete(pControl);
            }
            this.m_pSonyVzAudioControl = null;
        }
    }




    public void Dispose()
    {
        this.Dispose(true);
        // Suppressing finalization keeps the finalizer from running Release again after the native
        // object is already gone.
        GC.SuppressFinalize(this);
    }

}}
