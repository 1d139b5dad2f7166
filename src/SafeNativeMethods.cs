using System.Runtime.InteropServices;

namespace PeldaVia
{
    /// <summary>
    /// Calls into winmm.dll that HighResTimer makes to raise the system timer resolution around
    /// its sleep.
    /// </summary>
    internal static class SafeNativeMethods
    {
        [DllImport("winmm.dll")]
        internal static extern uint timeBeginPeriod(uint uMilliseconds);

        [DllImport("winmm.dll")]
        internal static extern uint timeEndPeriod(uint uMilliseconds);
    }
}
