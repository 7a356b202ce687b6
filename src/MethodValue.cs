/*
 * Wraps a reflection MethodBase as ValueBase kind 21, so a method reference can be stored, cloned
 * and copied like other values. Only another kind-21 holder can be copied in.
 */
using System;
using System.Reflection;

internal sealed class MethodValue : ValueBase
{

    public MethodValue() : base(21)
    {

    }

    public MethodBase GetMethod()
    {
        return method;
    }

    public void SetMethod(MethodBase h)
    {
        method = h;
    }

    private MethodBase method;

    public nint GetMethodPointer()
    {
        // Reads the native entry pointer from the method's runtime handle; if no method has been
        // set, this throws NullReferenceException.
        return GetMethod().MethodHandle.GetFunctionPointer();
    }

    public override object GetObjectValue()
    {
        return GetMethod();
    }

    public override void SetObjectValue(object value)
    {
        SetMethod((MethodBase)value);
    }

    public override ValueBase CopyFrom(ValueBase w)
    {
        this.SetTag(w.GetTag());
        if (w.GetKind() == 21) SetMethod(((MethodValue)w).GetMethod());
        else throw new ArgumentOutOfRangeException();
        return this;
    }

    public override ValueBase Clone()
    {
        var h = new MethodValue();
        h.SetMethod(method);
        h.SetTag(GetTag());
        return h;
    }


}
