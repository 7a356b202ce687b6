/// <summary>
/// Record of kind 1 holding a target field descriptor, a code string and an enabled flag, each read
/// and written through paired accessor methods without validation.
/// </summary>
internal sealed class EntryState : RecordBase {
    private FieldDescriptor target;
    private string code;
    private bool isEnabled;

    public override byte GetKind() { return 1; }

    public FieldDescriptor Target() { return this.target; }

    public void Target(FieldDescriptor value) { this.target = value; }

    public string Code() { return this.code; }

    public void Code(string value) { this.code = value; }

    public bool IsEnabled() { return this.isEnabled; }

    public void IsEnabled(bool value) { this.isEnabled = value; }
}
