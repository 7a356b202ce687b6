internal sealed class EntryState : RecordBase {
    private FieldDescriptor2 target;
    private string code;
    private bool isEnabled;

    /// <summary>
    /// Always returns 1 for this record type.
    /// </summary>
    public override byte GetKind() { return 1; }

    public FieldDescriptor2 Target() { return this.target; }

    public void Target(FieldDescriptor2 value) { this.target = value; }

    public string Code() { return this.code; }

    public void Code(string value) { this.code = value; }

    public bool IsEnabled() { return this.isEnabled; }

    public void IsEnabled(bool value) { this.isEnabled = value; }
}
