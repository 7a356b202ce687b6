/*
 * Exception that carries only a message to the base Exception.
 */
using System;

internal sealed class ReportDataException : Exception
{
    public ReportDataException(string message)
        : base(message)
    {
    }
}
