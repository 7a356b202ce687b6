/*
 * A marker attribute with no members, applied to its own declaration.
 */
using System;

[TagAttribute]
internal sealed class TagAttribute : Attribute
{
    public TagAttribute()
    {
    }
}
