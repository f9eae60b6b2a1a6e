/*
 * A Label that starts hidden and auto-sizes. MsgDivShow sets its text, shows it on top and
 * restarts a WinForms Timer. The timer's first Tick hides the label again.
 */
using System;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// A small message label: MsgDivShow shows the text and hides it again after the given
    /// number of seconds.
    /// </summary>
    public class MsgDiv : Label
    {
        private Timer timerHide = new Timer();

        public MsgDiv()
        {
            this.Visible = false;
            this.AutoSize = true;
            this.timerHide.Tick += new EventHandler(this.timerHide_Tick);
        }

        public void MsgDivShow(string text, int seconds)
        {
            this.Text = text;
            this.Visible = true;
            this.BringToFront();
            // Stopping before the new Interval restarts the countdown. A second call while a
            // message is showing gets its full delay, not the rest of the old one.
            this.timerHide.Stop();
            // seconds must be at least 1, because an Interval below 1 throws
            // ArgumentOutOfRangeException. For example, 3 gives 3000 ms.
            this.timerHide.Interval = seconds * 1000;
            this.timerHide.Start();
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            // Stopping on the first Tick makes the timer fire only once per call.
            this.timerHide.Stop();
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.timerHide.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
