using System.Windows.Forms;

/// <summary>
/// Base of the program's small popup windows (NotificationPopup). A popup built with
/// showWithoutActivation shows without taking the focus from the window the user works in.
/// </summary>
public class FormBase : Form
{
    private readonly bool showWithoutActivation;

    public FormBase() : this(false)
    {
    }

    public FormBase(bool showWithoutActivation)
    {
        this.showWithoutActivation = showWithoutActivation;
    }

    protected override bool ShowWithoutActivation
    {
        get { return this.showWithoutActivation; }
    }
}
