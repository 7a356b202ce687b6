/// <summary>
/// State of one PreviewDialog. The dialog creates a fresh one per instance; the handlers that read
/// it run through AppHost, so no member is called from the sources.
/// </summary>
internal sealed class PreviewModel
{
}
