/// <summary>
/// Forwards each call to a handler from the AppHost registry, chosen by a fixed string key and
/// given the module stream and an argument array. Each method reserves slots 0 and 1 for the
/// handler to fill with two strings and puts its string inputs from slot 2 onward. The int result
/// is the handler's return value. Because the out strings are read back in a finally block, they
/// are assigned even when the handler throws, holding whatever it left there or null.
/// </summary>
internal sealed class NativeInvoker
{
    public NativeInvoker()
    {
    }

    public static int InvokeWithOutputs(out string output, out string message)
    {
        // Both slots start null, and this overload passes no inputs.
        object[] args = new object[2];
        HandlerRegistry registry = AppHost.GetHandlerRegistry();
        System.IO.Stream stream = AppHost.GetModuleStream();
        try
        {
            // If the handler returns anything other than a boxed int, this cast throws
            // InvalidCastException.
            return (int)registry.InvokeHandler(stream, "H,@P=_ns7g", args);
        }
        finally
        {
            // This runs whether or not InvokeHandler throws, and a non-string value in either slot
            // throws InvalidCastException here.
            output = (string)args[0];
            message = (string)args[1];
        }
    }

    public static int InvokeWithOutputs(out string output, out string message, string input)
    {
        object[] args = new object[3];
        // Inputs start at index 2, so they never overlap the two output slots.
        args[2] = input;
        HandlerRegistry registry = AppHost.GetHandlerRegistry();
        System.IO.Stream stream = AppHost.GetModuleStream();
        try
        {
            return (int)registry.InvokeHandler(stream, "!Q)go_ns7h", args);
        }
        finally
        {
            output = (string)args[0];
            message = (string)args[1];
        }
    }

    public static int InvokeWithOutputsVariant(out string output, out string message, string input)
    {
        object[] args = new object[3];
        args[2] = input;
        HandlerRegistry registry = AppHost.GetHandlerRegistry();
        System.IO.Stream stream = AppHost.GetModuleStream();
        try
        {
            // This uses the same three-slot layout as the overload above, with a different handler
            // key.
            return (int)registry.InvokeHandler(stream, "1r@5M_ns7i", args);
        }
        finally
        {
            output = (string)args[0];
            message = (string)args[1];
        }
    }

    public static int InvokeWithOutputs(out string output, out string message, string input, string secondInput, string thirdInput, string fourthInput)
    {
        // The array has six slots: the two outputs, then the four inputs in parameter order at
        // indices 2 to 5.
        object[] args = new object[6];
        args[2] = input;
        args[3] = secondInput;
        args[4] = thirdInput;
        args[5] = fourthInput;
        HandlerRegistry registry = AppHost.GetHandlerRegistry();
        System.IO.Stream stream = AppHost.GetModuleStream();
        try
        {
            return (int)registry.InvokeHandler(stream, "kJG3V_ns6@", args);
        }
        finally
        {
            output = (string)args[0];
            message = (string)args[1];
        }
    }

    public static int InvokeWithOutputs(out string output, out string message, string input, string secondInput)
    {
        object[] args = new object[4];
        args[2] = input;
        args[3] = secondInput;
        HandlerRegistry registry = AppHost.GetHandlerRegistry();
        System.IO.Stream stream = AppHost.GetModuleStream();
        try
        {
            return (int)registry.InvokeHandler(stream, "H,@P=_ns6A", args);
        }
        finally
        {
            output = (string)args[0];
            message = (string)args[1];
        }
    }
}
