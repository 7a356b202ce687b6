/// <summary>
/// Holds one integer that starts at zero; GetValue returns it and SetValue replaces it.
/// </summary>
internal sealed class IntHolder
{
    private int saleCount = 0;

    public IntHolder()
    {
    }

    public int GetValue()
    {
        return saleCount;
    }

    public void SetValue(int pSearchLimitValue)
    {
        saleCount = pSearchLimitValue;
    }
}
