/*
 * Adds ToList to arrays: a new List<T> holding the array's items in order.
 */
using System.Collections.Generic;

public static class ArrayListExtensions
{
    public static List<T> ToList<T>(this T[] _array)
    {
        return new List<T>(_array);
    }
}
