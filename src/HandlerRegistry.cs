using System.IO;

// Part of the stand-in for the hidden-code runtime (see AppHost.cs), written for this program: the
// handlers the program keeps hidden are not in the sources, so a call runs nothing and returns null.

/// <summary>The registry of hidden handlers that AppHost.GetHandlers hands out (stand-in: runs nothing).</summary>
public sealed class HandlerRegistry
{
    public object Invoke(Stream module, string handler, object[] args) { return null; }
    public object InvokeHandler(Stream module, string handler, object[] args) { return null; }
}
