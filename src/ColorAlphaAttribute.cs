using System;

/// <summary>
/// Marks a colour whose alpha the inspector shows.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ColorAlphaAttribute : Attribute
{
}
