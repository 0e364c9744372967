/*
 * The party file's text bytes: each byte is the character code less 0x20, so 0x00 is a space and
 * 0x21 is 'A'. 0xFF ends the text and fills the rest of the field.
 */
using System.Text;

namespace Quicksilver
{
    public static class HeroNameDecode
    {
        public static string Decode(byte[] data)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in data)
            {
                if (b == 0xFF)
                {
                    break;
                }
                text.Append((char)(b + 0x20));
            }
            return text.ToString();
        }

        /// <summary>
        /// The reverse of Decode for a field of length bytes: text longer than the field is cut,
        /// and 0xFF fills what the text leaves.
        /// </summary>
        public static byte[] Encode(string text, int length)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = i < text.Length ? (byte)(text[i] - 0x20) : (byte)0xFF;
            }
            return data;
        }
    }

    /// <summary>
    /// The menu name uses the same text bytes as the hero name.
    /// </summary>
    public static class HeroMenuNameDecode
    {
        public static string Decode(byte[] data)
        {
            return HeroNameDecode.Decode(data);
        }
    }
}
