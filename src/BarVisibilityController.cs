/*
 * Keeps three independent show flags behind getter/setter pairs and, separately, hides items on
 * the shared ActionPanel instance. ApplyBarVisibility never reads those flags and only hides: a
 * false argument sets the matching item to Never, and a true one leaves it as it was, so an item
 * hidden once stays hidden.
 */
using DevExpress.XtraBars;

internal sealed class BarVisibilityController
{
    public BarVisibilityController()
    {
    }
    private bool showFirstItem;
    private bool showSecondItem;
    private bool showThirdItem;
    /// <summary>
    /// Taken from ActionPanel.GetInstance() when the controller is built, so every call acts on
    /// that one panel.
    /// </summary>
    private ActionPanel actionPanel = ActionPanel.GetInstance();

    public bool GetShowFirstItem()
    {
        return this.showFirstItem;
    }

    public void SetShowFirstItem(bool value)
    {
        this.showFirstItem = value;
    }

    public bool GetShowSecondItem()
    {
        return this.showSecondItem;
    }

    public void SetShowSecondItem(bool value)
    {
        this.showSecondItem = value;
    }

    public bool GetShowThirdItem()
    {
        return this.showThirdItem;
    }

    public void SetShowThirdItem(bool value)
    {
        this.showThirdItem = value;
    }

    public void ApplyBarVisibility(bool LogPrintCpcty, bool LogChitSpit, bool TillOption)
    {
        if (!LogPrintCpcty)
        {
            this.actionPanel.PrintCapacityLogItem.Visibility = BarItemVisibility.Never;
        }

        if (!LogChitSpit)
        {
            this.actionPanel.ChitSpitLogItem.Visibility = BarItemVisibility.Never;
        }

        if (!TillOption)
        {
            this.actionPanel.TillOptionItem.Visibility = BarItemVisibility.Never;
        }
    }
}
