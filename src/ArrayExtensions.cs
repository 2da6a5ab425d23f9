namespace System
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// Removes the first item equal to _item, so the array is one shorter; unchanged when absent.
        /// </summary>
        public static void remove<T>(ref T[] _array, T _item)
        {
            int index = Array.IndexOf(_array, _item);
            if (index < 0)
            {
                return;
            }
            T[] shorter = new T[_array.Length - 1];
            Array.Copy(_array, shorter, index);
            Array.Copy(_array, index + 1, shorter, index, shorter.Length - index);
            _array = shorter;
        }
    }
}
