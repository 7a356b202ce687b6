// Stand-in for the progress window of iPos.Library, written for this program.
// src/PatchChecker.cs shows it while it patches the database: label1 tells the step, progressBar1 the
// steps done; the checker sets both through Invoke from its worker thread.
using System.Drawing;
using System.Windows.Forms;

namespace iPos.Library
{
    public class ProgressForm2 : Form
    {
        public Label label1 = new Label();
        public ProgressBar progressBar1 = new ProgressBar();

        public ProgressForm2()
        {
            ClientSize = new Size(420, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;

            label1.SetBounds(12, 12, 396, 20);
            progressBar1.SetBounds(12, 40, 396, 24);
            Controls.Add(label1);
            Controls.Add(progressBar1);
        }
    }
}
