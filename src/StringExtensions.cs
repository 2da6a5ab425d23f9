namespace System
{
    public static class StringExtensions
    {
        public static string format(string _format, params object[] _args)
        {
            return string.Format(_format, _args);
        }
    }
}
