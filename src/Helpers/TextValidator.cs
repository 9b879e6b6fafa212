using System;
using System.Linq;

namespace SelroTro.DostawyZwroty.Helpers
{
	public static class TextValidator
	{
		/// <summary>
		/// Control characters from 0x01 to 0x1F, including tab, line feed and carriage return; NUL
		/// is not included.
		/// </summary>
		public static readonly char[] Ascii_Control_Characters = new[]
{
			'\x01', '\x02', '\x03',
			'\x04', '\x05', '\x06',
			'\x07', '\x08', '\x09',
			'\x0A', '\x0B', '\x0C',
			'\x0D', '\x0E', '\x0F',
			'\x10', '\x11', '\x12',
			'\x13', '\x14', '\x15',
			'\x16', '\x17', '\x18',
			'\x19', '\x1A', '\x1B',
			'\x1C', '\x1D', '\x1E',
			'\x1F'
		};
		/// <summary>
		/// Removes the characters specifeid from the provided string
		/// </summary>
		/// <param name="text">Text for manipulation</param>
		/// <param name="characters">Characters to remove</param>
		/// <returns>A string without the specified characters provided</returns>
		public static string RemoveCharacters(this string text, char[] characters)
		{
			// Removes every occurrence of each character in turn; an empty character array returns
			// the text unchanged.
			var result = characters.Aggregate(text, (c1, c2) => c1.Replace(c2.ToString(), string.Empty));
			return result;
		}
	}
}
