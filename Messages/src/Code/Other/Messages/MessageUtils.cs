using System.Text;

namespace SyobonAction_Online.Messages
{
    public static class MessageUtils
    {
        // Cuts the string until its UTF-8 form is at most maxLength bytes, keeping surrogate pairs whole.
        public static string Truncate(string value, int maxLength)
        {
            // An empty string measures 0 bytes, so any maxLength of 0 or more ends the loop.
            while (Encoding.UTF8.GetByteCount(value) > maxLength)
                value = value.Substring(0, value.Length - (char.IsLowSurrogate(value[value.Length - 1]) ? 2 : 1));
            return value;
        }
    }
}
