/// <summary>
/// The values of one document line while a window edits it.
/// </summary>
public class LineItem
{
}
