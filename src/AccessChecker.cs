using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Asks the signed-in user for his password again before a database is created, deleted or
/// restored. Question is the question shown; avss returns 0 only when the password is that of the
/// signed-in user (PermissionChecker), 1 for a wrong password and 2 when the user cancels. A copy
/// that no licence code has unlocked (licence level 0) is refused without asking.
/// </summary>
internal sealed class AccessChecker
{
    /// <summary>The question the prompt shows.</summary>
    public string Question = string.Empty;

    public int avss()
    {
        if ((int)AppSettings.CurrentLicenseLevel == 0)
        {
            return 1;
        }
        using (PasswordPrompt prompt = new PasswordPrompt(this.Question))
        {
            if (prompt.ShowDialog() != DialogResult.OK)
            {
                return 2;
            }
            PermissionChecker checker = new PermissionChecker();
            string user = string.IsNullOrEmpty(AppSettings.UserId) ? AppSettings.UserName : AppSettings.UserId;
            if (checker.MatchesSignedInUser(user, prompt.Password))
            {
                return 0;
            }
            MessageBox.Show(this.Question, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return 1;
        }
    }

    /// <summary>The password prompt.</summary>
    private sealed class PasswordPrompt : ValueDialogBase
    {
        private readonly TextEdit passwordEdit;

        public PasswordPrompt(string question)
        {
            this.passwordEdit = new TextEdit();
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Properties.PasswordChar = '*';
            this.AddRow(question, this.passwordEdit);
            this.Name = "PasswordPrompt";
            this.Text = AppInfo.Title;
        }

        public string Password
        {
            get { return this.passwordEdit.Text; }
        }
    }
}
