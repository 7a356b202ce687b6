/// <summary>
/// The values of one document that a window hands on.
/// </summary>
public class DocumentData
{
}
