/*
 * Starts the main form only in the first running instance, using a named system mutex as the
 * guard. A later start instead broadcasts a registered window message and exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace SolviDor
{
    sealed class Program
    {
        /// <summary>
        /// Created with initial ownership, so the creating process owns it at once, while a later
        /// process opening the same name does not.
        /// </summary>
        private static Mutex mutex = new Mutex(true, "{bad4338e-fa5e-413c-a3f0-5804729acf9d}");
       
               /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A zero timeout makes the check return at once instead of waiting for the other
            // instance to exit.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                System.Windows.Forms.Application.Run(new frmMain());
            }
            else // The mutex was owned.
            {
                // Post a message to the already running application.
                // Bring the corresponding instance window to the front.
                NativeMethods.PostMessage(
                    (IntPtr)NativeMethods.HWND_BROADCAST,
                    NativeMethods.WM_SHOWME,
                    IntPtr.Zero,
                    IntPtr.Zero);
            }

        }
    }

    class NativeMethods
    {
        public const int HWND_BROADCAST = 0xffff;
        /// <summary>
        /// RegisterWindowMessage gives the same id for the same string in every process, so sender
        /// and receiver agree on the number.
        /// </summary>
        public static readonly int WM_SHOWME = NativeMethods.RegisterWindowMessage("WM_SHOWME");
        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }

}
