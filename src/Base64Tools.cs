/*
 * String and byte-array extension methods that convert between text, its UTF-8 bytes and Base64.
 * Encoding goes from text to UTF-8 bytes to Base64, and decoding reverses it, so "hi" becomes
 * "aGk=" and back again.
 */
using System;
using System.Text;

namespace RestClients
{
    public static class Base64Tools
    {
        public static string Base64Encode(this string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Encode(this byte[] stringBytes)
        {
            return Convert.ToBase64String(stringBytes);
        }

        public static string Base64Decode(this string encodedString)
        {
            // FromBase64String throws FormatException when the input is not valid Base64.
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedString);
            return System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
        }

        public static string ByteDecode(this byte[] stringBytes)
        {
            return System.Text.Encoding.UTF8.GetString(stringBytes);
        }
    }
}
