// Stand-in for Mono.Android's Android.Util.Base64: Base64 text of bytes and back (Default ends the text with a
// line break, as Android's does; NoWrap leaves it out).
using System;

namespace Android.Util
{
    [Flags]
    public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

    public static class Base64
    {
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            var text = Convert.ToBase64String(input);
            if (flags.HasFlag(Base64Flags.UrlSafe)) text = text.Replace('+', '-').Replace('/', '_');
            if (flags.HasFlag(Base64Flags.NoPadding)) text = text.TrimEnd('=');
            return flags.HasFlag(Base64Flags.NoWrap) ? text : text + (flags.HasFlag(Base64Flags.Crlf) ? "\r\n" : "\n");
        }

        public static byte[] Decode(string str, Base64Flags flags)
        {
            var text = str.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }
    }
}
