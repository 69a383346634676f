/*
 * Entry point: fixes the culture to ja-JP, enables visual styles, turns on keyboard access-key
 * cues, then runs ADX8Dlg on an STA thread.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace AccOpt8Main
{
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int SystemParametersInfo(int uAction, int uParam, int lpvParam, int fuWinIni);
        const int SPI_SETKEYBOARDCUES = 0x100B;
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            var cul = System.Globalization.CultureInfo.GetCultureInfo("ja-JP");
            Application.CurrentCulture = cul;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // pvParam 1 turns the cues on; fuWinIni 0 applies the change without saving it to the
            // user profile.
            SystemParametersInfo(SPI_SETKEYBOARDCUES, 0, 1, 0);
            Application.Run(new ADX8Dlg());
        }
    }
}
