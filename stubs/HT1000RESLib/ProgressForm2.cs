// Stand-in for the progress window of HT1000RESLib, written for this program.
// src/DatabasePatcher.cs shows it while it patches the local databases: Pctr is the bar it steps
// (wrapping at Properties.Maximum), lbPatch the label where it writes the percentage.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HT1000RESLib
{
    public class ProgressForm2 : XtraForm
    {
        public ProgressBarControl Pctr = new ProgressBarControl();
        public LabelControl lbPatch = new LabelControl();

        public ProgressForm2()
        {
            ClientSize = new Size(420, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;

            lbPatch.SetBounds(12, 12, 396, 20);
            Pctr.SetBounds(12, 40, 396, 24);
            Controls.Add(lbPatch);
            Controls.Add(Pctr);
        }
    }
}
