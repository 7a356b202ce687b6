using System.Windows.Forms;

public partial class ReminderWindow : Form
{
}
