/// <summary>
/// Static accessors only; the instance constructor has no use.
/// </summary>
internal sealed class AppTexts
{
	public AppTexts()
	{
	}
    
    public static string GetAppTitle()
    {
        return adv.ains(1114819866);
    }

    public static string GetAppDescription()
    {
        return adv.ains(1114819185);
    }

    public static string GetAppFooter()
    {
        return adv.ains(1114824377);
    }
}
