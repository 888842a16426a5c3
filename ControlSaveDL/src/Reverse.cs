/*
 * Extension that reverses a string by UTF-16 char, so surrogate pairs come out swapped; a null
 * source throws.
 */
using System;
using System.Linq;

namespace ControlSaveDL
{
    public static class Reverse
    {
        public static string Rev(this string source)
        {
            char[] charArray = source.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
