using System.Windows.Forms;

public partial class OverlayForm : Form
{
}
