/// <summary>Whether the editor is between edits; the forms only ever set None.</summary>
public sealed partial class RecordEditorForm2
{
    private enum EditMode
    {
        None
    }
}

public sealed partial class DetailEditorForm
{
    private enum EditMode
    {
        None
    }
}
