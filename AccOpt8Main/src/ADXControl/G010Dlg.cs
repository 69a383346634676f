/*
 * Shows a fixed progress dialog whose caption, title and bar step come from shared OPT8SYS values.
 * Load resets the bar, each key event carrying PRGBAR_MSG refreshes the title and advances the
 * bar, and closing disables the bar again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using AccOpt8DAL;

namespace AccOpt8Main.ADXControl
{
    public class G010Dlg : Form
    {
        private Label lblFormTitle;
        private ProgressBar pBar;
        /// <summary>
        /// Load skips its setup while this is 9, 6 or 7, sets it to 4 otherwise, and both closing
        /// handlers reset it to 0.
        /// </summary>
        private int FormStatus;
        private IContainer components = null;

        public G010Dlg()
        {
            this.FormStatus = 0;
            this.InitializeComponent();
        }

        private void G010Dlg_Load(object sender, EventArgs e)
        {
            if ((this.FormStatus == 9) | (this.FormStatus == 6) | (this.FormStatus == 7))
            {
                return;
            }

            Text = OPT8SYS.PrgBarName;
            this.lblFormTitle.Text = OPT8SYS.PrgBarTitle;
            this.pBar.Value = 0;
            this.pBar.Enabled = true;
            this.FormStatus = 4;
        }

        private void G010Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            long f = 0L;
            try
            {
                // Advances only when the key value, or an int passed as sender by a direct call,
                // equals PRGBAR_MSG.
                if ((sender is int) && (int)sender == OPT8SYS.PRGBAR_MSG || e.KeyValue == OPT8SYS.PRGBAR_MSG)
                {
                    this.lblFormTitle.Text = OPT8SYS.PrgBarTitle;

                    this.Refresh();

                    // A step of 0 fills the bar. A step that would reach or pass Maximum fills it,
                    // or wraps it to 0 if it is already full: with Maximum 1000, value 900 and
                    // step 200, the bar goes to 1000, and the next such call sets it to 0.
                    if (OPT8SYS.PrgBarValue == 0)
                    {
                        pBar.Value = pBar.Maximum;
                    }
                    else if (this.pBar.Value + OPT8SYS.PrgBarValue < pBar.Maximum)
                    {
                        pBar.Value = pBar.Value + (int)OPT8SYS.PrgBarValue;
                    }
                    else
                    {
                        if (pBar.Value < pBar.Maximum)
                            this.pBar.Value = pBar.Maximum;
                        else
                            this.pBar.Value = 0;
                    }

                    for (f = 0L; f <= 1000L;)
                    {
                        f++;
                    }
                }
            }
            catch
            {
            }
        }

        private void G010Dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.pBar.Enabled = false;
            this.FormStatus = 0;
        }

        /// <summary>
        /// Both closing events disable the bar and reset FormStatus, so a later Load runs its setup
        /// again.
        /// </summary>
        private void G010Dlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.pBar.Enabled = false;
            this.FormStatus = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFormTitle = new Label();
            this.pBar = new ProgressBar();
            this.SuspendLayout();

            this.lblFormTitle.Location = new Point(12, 9);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new Size(371, 23);
            this.lblFormTitle.TabIndex = 3;
            this.lblFormTitle.Text = "エクスポート処理中です";
            this.lblFormTitle.TextAlign = ContentAlignment.MiddleCenter;

            this.pBar.Location = new Point(12, 36);
            this.pBar.Maximum = 1000;
            this.pBar.Name = "pBar";
            this.pBar.Size = new Size(369, 23);
            this.pBar.Style = ProgressBarStyle.Continuous;
            this.pBar.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(398, 71);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.pBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G010Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "プログレスバー";
            this.FormClosing += new FormClosingEventHandler(this.G010Dlg_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.G010Dlg_FormClosed);
            this.Load += new EventHandler(this.G010Dlg_Load);
            this.KeyDown += new KeyEventHandler(this.G010Dlg_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
