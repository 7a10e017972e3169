using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps the computer awake while a long device read runs: each call resets the system's idle
/// timers, as user input would. Only Windows has these timers to reset.
/// </summary>
public static class ShutdownHelper
{
    private const uint ES_SYSTEM_REQUIRED = 0x00000001;
    private const uint ES_DISPLAY_REQUIRED = 0x00000002;

    [DllImport("kernel32.dll")]
    private static extern uint SetThreadExecutionState(uint esFlags);

    public static void ResetSystemTimersToPreventSuspend()
    {
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            SetThreadExecutionState(ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
        }
    }
}
