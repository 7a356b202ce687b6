using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The reminder window that the monitors open over their owner. It keeps the connection the
/// monitor hands it and closes with its button.
/// </summary>
public partial class ReminderForm : XtraForm
{
    private readonly DatabaseConnection connection;

    public ReminderForm(DatabaseConnection connection)
    {
        this.connection = connection;
        InitializeComponent();
        Text = AppInfo.Title;
    }

    private ListBox reminderList;
    private SimpleButton closeButton;

    private void InitializeComponent()
    {
        this.reminderList = new ListBox();
        this.closeButton = new SimpleButton();
        this.SuspendLayout();
        // reminderList
        this.reminderList.Location = new System.Drawing.Point(12, 12);
        this.reminderList.Name = "reminderList";
        this.reminderList.Size = new System.Drawing.Size(360, 160);
        // closeButton
        this.closeButton.DialogResult = DialogResult.Cancel;
        this.closeButton.Location = new System.Drawing.Point(287, 180);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(85, 26);
        this.closeButton.Click += (sender, e) => Close();
        // ReminderForm
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(384, 218);
        this.Controls.Add(this.reminderList);
        this.Controls.Add(this.closeButton);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = "ReminderForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }
}
