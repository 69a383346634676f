/*
 * Drives a progress dialog through Win32 window messages sent via user32 SendMessage and
 * PostMessage, with exceptions turned into -1. PrgBarSet stores the name, title and value in
 * static fields, then acts on a command. Command 0 posts a key-down to the given window and opens
 * the dialog. Commands 1 and 2 message that dialog's handle, so command 0 must run first.
 */
using System;
using System.Windows.Forms;
using AccOpt8Main.ADXControl;
using System.Runtime.InteropServices;

namespace AccOpt8Main
{
    public static class OPT8SYS
    {
        public const int nWM_KEYDOWN = 0x100;
        public const int nWM_CLOSE = 0x10;
        public const int PRGBAR_MSG = 127;

        public static G010Dlg g010Dlg;

        public static string PrgBarName = "";
        public static string PrgBarTitle = "";
        public static long PrgBarValue = 0;


        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(int hWnd, int msg, int wParam, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        public static extern int PostMessage(int hWnd, int msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Returns the receiving window procedure's result widened to long, or -1 if the call
        /// throws.
        /// </summary>
        public static long uSendMessage(int nHandleWindow, int msg, int wParam, IntPtr lParam)
        {
            try
            {
                return SendMessage(nHandleWindow, msg, wParam, lParam);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// PostMessage returns nonzero when the message is queued and zero when it is not; an
        /// exception gives -1.
        /// </summary>
        public static long uPostMessage(int nHandleWindow, int msg, int wParam, IntPtr lParam)
        {
            try
            {
                return PostMessage(nHandleWindow, msg, wParam, lParam);
            }
            catch
            {
                return -1;
            }
        }

        public static long PrgBarSet(int ihWnd, int iCmd, long iValue, string iName, string iTitle)
        {
            long lRes = 0;
            try
            {
                // These are set before the switch, so they hold the new values even when the
                // message later fails.
                PrgBarName = iName;
                PrgBarTitle = iTitle;
                PrgBarValue = iValue;

                switch (iCmd)
                {
                    case 0:
                        lRes = OPT8SYS.uPostMessage(ihWnd, OPT8SYS.nWM_KEYDOWN, OPT8SYS.PRGBAR_MSG, IntPtr.Zero);
                        // A zero result means the post failed, so no dialog is created.
                        if (lRes == 0)
                        {
                            return -1;
                        }
                        else
                        {
                            OPT8SYS.g010Dlg = new G010Dlg();
                            // ShowDialog blocks until the dialog closes, so 0 is returned only
                            // afterwards.
                            OPT8SYS.g010Dlg.ShowDialog();
                            return 0;
                        }
                    case 1:
                        // If command 0 never ran, g010Dlg is null, reading Handle throws, and the
                        // catch returns -1.
                        lRes = OPT8SYS.uSendMessage((int)OPT8SYS.g010Dlg.Handle, OPT8SYS.nWM_KEYDOWN, OPT8SYS.PRGBAR_MSG, IntPtr.Zero);
                        if (lRes != 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                    case 2:
                        lRes = OPT8SYS.uSendMessage((int)OPT8SYS.g010Dlg.Handle, OPT8SYS.nWM_CLOSE, 0, IntPtr.Zero);
                        if (lRes != 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                }
                // Any other iCmd sends nothing and returns lRes, which is still 0.
                return lRes;
            }
            catch
            {
                return -1;
            }
        }




    }
}
