using System.Windows.Forms;

public partial class StatusForm2 : Form
{
}
