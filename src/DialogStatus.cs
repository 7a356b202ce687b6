/// <summary>How an entry or check window was closed (EntryRecord.ShowEntryDialog, FieldValidator2.ShowValidation).</summary>
public enum DialogStatus
{
    Ok = 0,
    Cancel = 1
}
