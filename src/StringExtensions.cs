using System;

namespace ZaldeNor._01
{
    /// <summary>
    /// net48 has no Split(char, StringSplitOptions); Form1 calls it in that form.
    /// </summary>
    internal static class StringExtensions
    {
        public static string[] Split(this string s, char separator, StringSplitOptions options)
        {
            return s.Split(new[] { separator }, options);
        }
    }
}
