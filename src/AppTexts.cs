/// <summary>
/// Three static accessors each return a StringTable entry, fetched by a fixed numeric key per call.
/// </summary>
internal sealed class AppTexts
{
	public AppTexts()
	{
	}
    
    public static string GetAppTitle()
    {
        return StringTable.ains(1114819866);
    }

    public static string GetAppDescription()
    {
        return StringTable.ains(1114819185);
    }

    public static string GetAppFooter()
    {
        return StringTable.ains(1114824377);
    }
}
