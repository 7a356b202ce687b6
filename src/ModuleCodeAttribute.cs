/*
 * Module-level attribute carrying one integer code, allowed once, never inherited.
 */
using System;

[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[Marker]
internal sealed class ModuleCodeAttribute : Attribute
{
    public readonly int Code;

    public ModuleCodeAttribute(int code)
    {
        Code = code;
    }
}
