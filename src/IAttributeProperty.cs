/*
 * Read-only inspector settings an attribute exposes: names, description, visibility, saving,
 * filter type, display index and root.
 */
using System;

public interface IAttributeProperty
{
    string Friendly { get; }
    string FriendlyEditor { get; }
    string Desc { get; }
    bool Visible { get; }
    bool Save { get; }
    Type FilterType { get; }
    int DisplayIndex { get; }
    string DisplayRoot { get; }
}
