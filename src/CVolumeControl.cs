namespace CommonWrapper
{

using System;
using System.Runtime.InteropServices;

public class CVolumeControl : IDisposable
{
    private unsafe SonyVzAudioControl* m_pSonyVzAudioControl;

    public unsafe CVolumeControl()
    {
        this.m_pSonyVzAudioControl = null;
        // Reserves 4 bytes of native memory for the control; it is constructed in place below.
        SonyVzAudioControl* local2 = (SonyVzAudioControl*) NativeModule.New(4);
        bool flag1 = false;
        SonyVzAudioControl* local4;
        // If the native constructor throws, flag1 stays false and the finally block frees the raw
        // block, so nothing leaks.
        try
        {
            if (local2 != null)
            {
                local4 = NativeModule.SonyVzAudioControlConstruct(local2);
                flag1 = true;
            }
            else
            {
                // A failed allocation leaves the field null, and every later call then returns 1.
                local4 = null;
                flag1 = true;
            }
        }
        finally
        {
            if (!flag1)
            {
                NativeModule.Delete(local2);
            }
        }
        this.m_pSonyVzAudioControl = local4;
    }
    
    
    
    
    ~CVolumeControl()
    {
        this.Dispose(false);
    }
    
    
    
    
    /// <summary>
    /// Destructs before freeing, then clears the field so a second call does nothing instead of
    /// freeing twice.
    /// </summary>
    private unsafe void Destroy()
    {
        SonyVzAudioControl* local1 = this.m_pSonyVzAudioControl;
        if (local1 != null)
        {
            NativeModule.SonyVzAudioControlDestruct(local1);
            NativeModule.Delete(local1);
        }
        this.m_pSonyVzAudioControl = null;
    }
    
    
    
    
    private unsafe void RealBase()
    {
        SonyVzAudioControl* local1 = this.m_pSonyVzAudioControl;
        if (local1 != null)
        {
            NativeModule.SonyVzAudioControlDestruct(local1);
            NativeModule.Delete(local1);
        }
        this.m_pSonyVzAudioControl = null;
    }
    
    
    
    
    /// <summary>
    /// Returns 0 when the native control starts for hWnd, and 1 on failure or when no native object
    /// exists.
    /// </summary>
    public unsafe int Init(HWND__* hWnd)
    {
        int local1;
        SonyVzAudioControl* local2 = this.m_pSonyVzAudioControl;
        if (local2 != null)
        {
            if (!NativeModule.SonyVzAudioControlInit(local2, hWnd))
            {
                local1 = 1;
            }
            else
            {
                local1 = 0;
            }
        }
        else
        {
            local1 = 1;
        }
        return local1;
    }
    
    
    
    
    public unsafe int UnInit()
    {
        int local1;
        SonyVzAudioControl* local2 = this.m_pSonyVzAudioControl;
        if (local2 != null)
        {
            if (!NativeModule.SonyVzAudioControlUnInit(local2))
            {
                local1 = 1;
            }
            else
            {
                local1 = 0;
            }
        }
        else
        {
            local1 = 1;
        }
        return local1;
    }
    
    
    
    
    public unsafe int GetVolume(int* pValue)
    {
        SonyVzAudioControl* local1;
        int local2 = 1;
        // A null output pointer returns E_POINTER before anything is written.
        if (pValue == null)
        {
            return unchecked((int) 0x80004003);
        }
        *pValue = 0;
        local1 = this.m_pSonyVzAudioControl;
        if (local1 != null)
        {
            if (!NativeModule.SonyVzAudioControlGetVolume(local1, pValue))
            {
                local2 = 1;
            }
            else
            {
                local2 = 0;
            }
        }
        return local2;
    }
    
    
    
    
    public unsafe int SetVolume(int lValue)
    {
        int local2 = 1;
        // Clamps to 0..100 before the native call, e.g. 150 becomes 100 and -5 becomes 0.
        if (lValue > 100)
        {
            lValue = 100;
        }
        else if (lValue < 0)
        {
            lValue = 0;
        }
        SonyVzAudioControl* local1 = this.m_pSonyVzAudioControl;
        if (local1 != null)
        {
            if (!NativeModule.SonyVzAudioControlSetVolume(local1, lValue))
            {
                local2 = 1;
            }
            else
            {
                local2 = 0;
            }
        }
        return local2;
    }
    
    
    
    
    public unsafe int SetMute([MarshalAs(UnmanagedType.U1)] bool bIsMute)
    {
        int local2;
        SonyVzAudioControl* local1 = this.m_pSonyVzAudioControl;
        if (local1 != null)
        {
            if (!NativeModule.SonyVzAudioControlSetMute(local1, bIsMute))
            {
                local2 = 1;
            }
            else
            {
                local2 = 0;
            }
        }
        else
        {
            local2 = 1;
        }
        return local2;
    }
    
    
    
    
    public unsafe int GetMute(bool* pIsMute)
    {
        // Returns E_POINTER for a null output pointer.
        if (pIsMute == null)
        {
            return unchecked((int) 0x80004003);
        }
        SonyVzAudioControl* local1 = this.m_pSonyVzAudioControl;
        // Without a native object, *pIsMute is left untouched and the call returns 1.
        if (local1 != null)
        {
            *pIsMute = NativeModule.SonyVzAudioControlGetMute(local1);
            return 0;
        }
        return 1;
    }
    
    
    
    
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        SonyVzAudioControl* local1;
        // Both branches release the native object the same way and leave the field null, so
        // repeated disposal is harmless.
        if (bDisposing == false)
        {
            this.RealBase();
        }
        else
        {
            local1 = this.m_pSonyVzAudioControl;
            if (local1 != null)
            {
                NativeModule.SonyVzAudioControlDestruct(local1);
                NativeModule.Delete(local1);
            }
            this.m_pSonyVzAudioControl = null;
        }
    }




    public void Dispose()
    {
        this.Dispose(true);
        // Called only after the native object is released, so the finalizer is skipped only when
        // there is nothing left to free.
        GC.SuppressFinalize(this);
    }

}}
