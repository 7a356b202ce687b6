using System;

/// <summary>
/// Marks a member whose value is part of a record's stored data.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
internal sealed class ADataFieldAttribute : Attribute
{
}
