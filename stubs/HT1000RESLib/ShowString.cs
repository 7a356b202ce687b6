// Stand-in for HT1000RESLib.ShowString, written for this program.
// A dialog that shows the text put in vhtx (src/DatabasePatcher.cs fills it with the patch result) in a
// read-only box that can be scrolled and copied, and closes with its OK button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HT1000RESLib
{
    public class ShowString : Form
    {
        /// <summary>The text the dialog shows; read when the dialog opens.</summary>
        public string vhtx = string.Empty;

        private readonly TextBox textBox = new TextBox();
        private readonly Button okButton = new Button();

        public ShowString()
        {
            Text = Application.ProductName;
            ClientSize = new Size(560, 380);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;

            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.Dock = DockStyle.Fill;

            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;

            Controls.Add(textBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }

        protected override void OnLoad(EventArgs e)
        {
            textBox.Text = vhtx;
            textBox.Select(0, 0);
            base.OnLoad(e);
        }
    }
}
