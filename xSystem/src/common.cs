/*
 * Wraps three Windows kernel32 profile (INI file) functions in static methods that take their
 * strings by reference, and defines a two-value language enumeration. Only GetPrivateProfileString
 * writes back to a ref argument; the other wrappers read theirs and return the native result
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace xSystem
{
    public enum UILanguage_t
    {
        English = 0,
        ChineseSimple = 1
    }

    /// <summary>
    /// The profile API as the callers declared it: the returned string is a fixed buffer that
    /// receives the value, its terminating NUL and the rest of the buffer's padding, so callers
    /// trim it and drop the last character.
    /// </summary>
    public sealed class common
    {
        /// <summary>
        /// No CharSet is given, so strings are marshalled as ANSI, and the StringBuilder serves as
        /// the native output buffer.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileStringA(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileStringA(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        private static extern int GetPrivateProfileIntA(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        public static int GetPrivateProfileString(ref string lpAppName, ref string lpKeyName, ref string lpDefault, ref string lpReturnedString, int nSize, ref string lpFileName)
        {
            StringBuilder value = new StringBuilder(nSize);
            // len is the number of characters the API copied into value, not counting the
            // terminating NUL.
            int len = GetPrivateProfileStringA(lpAppName, lpKeyName, lpDefault, value, nSize, lpFileName);
            // Math.Min keeps ToString within the builder's contents if len is larger than what it
            // holds.
            string text = value.ToString(0, Math.Min(len, value.Length)) + "\0";
            // The value and its NUL overwrite the front of the caller's string, and the rest of
            // that string is kept: ten spaces and a value of "abc" give "abc\0" plus six spaces. A
            // shorter caller string is replaced outright.
            lpReturnedString = text.Length < lpReturnedString.Length ? text + lpReturnedString.Substring(text.Length) : text;
            return len;
        }

        public static int WritePrivateProfileString(ref string lpAppName, ref string lpKeyName, ref string lpString, ref string lpFileName)
        {
            return WritePrivateProfileStringA(lpAppName, lpKeyName, lpString, lpFileName);
        }

        public static int GetPrivateProfileInt(ref string lpAppName, ref string lpKeyName, int nDefault, ref string lpFileName)
        {
            return GetPrivateProfileIntA(lpAppName, lpKeyName, nDefault, lpFileName);
        }
    }
}
