using System;
using System.Runtime.InteropServices;

namespace VeldaNix.LibCs
{
    /// <summary>
    /// Console of a windowed program, where its Console.WriteLine log can be read
    /// </summary>
    public static class SystemConsole
    {

        [DllImport("kernel32.dll")]
        private static extern bool AllocConsole();

        /// <summary>
        /// Give the process a console: on Windows a new one; elsewhere the process already
        /// writes to the terminal that started it, so there is nothing more to do
        /// </summary>
        public static void Show()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                AllocConsole();
        }

    };

} // namespace VeldaNix.LibCs
