/*
 * Keeps one event handler for the form, read and replaced through accessors.
 */
using System;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    private EventHandler handler;
    /// <summary>
    /// Setting overwrites the stored handler instead of combining delegates.
    /// </summary>
    public EventHandler GetHandler() { return handler; } public void SetHandler(EventHandler @as) { handler = @as; }//添加自定義事件
}
