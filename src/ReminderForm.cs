using System.Windows.Forms;

public partial class ReminderForm : Form
{
}
