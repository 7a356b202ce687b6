/// <summary>
/// Plain holder for a selected index and a visibility flag, read and written through get/set method
/// pairs, starting at 0 and false with no checks.
/// </summary>
class StatusInfo
{
    private int selectedIndex;
    private bool visible;

    public StatusInfo()
    {
    }

    public int GetSelectedIndex()
    {
        return selectedIndex;
    }

    public void SetSelectedIndex(int value)
    {
        selectedIndex = value;
    }

    public bool GetVisible()
    {
        return visible;
    }

    public void SetVisible(bool value)
    {
        visible = value;
    }
}
