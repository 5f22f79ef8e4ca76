/*
 * Saves a Font as three registry values sharing a prefix (name, size in points and style letters)
 * and rebuilds it from them. Read returns null when the name is missing or the size reads as zero.
 */
namespace melriLin {
	using System;
	using System.Drawing;
	using Microsoft.Win32;

	public class RegistryFont {
		public RegistryKey registryKey;
		public Font font;
		public string registryKeyPrefix;

		public static bool Write(
			Font font, RegistryKey registryKey, string registryKeyPrefix) {
			registryKey.SetValue(registryKeyPrefix + "FontName",font.Name);
			// A float is not an int or a string, so RegistryKey stores it as its string form; Read
			// parses that back with float.Parse.
			registryKey.SetValue(registryKeyPrefix + "FontSizeInPoints",font.SizeInPoints);

			// Each set style adds one letter; bold italic is stored as "BI".
			string strFontStyle =
				(font.Bold?"B":"") +
				(font.Italic?"I":"") +
				(font.Underline?"U":"") +
				(font.Strikeout?"S":"");

			registryKey.SetValue(registryKeyPrefix + "FontStyle",strFontStyle);

			// Write returns true on every path that completes.
			return true;
		}
		public static Font Read(
			RegistryKey registryKey, string registryKeyPrefix) {

			Font font;
			FontStyle fontStyle = FontStyle.Regular;


			string fontName =
				(string)registryKey.GetValue(
				registryKeyPrefix + "FontName"
				);
			if (fontName == null) {
				// registry entry not found; can't read it
				return null;
			}

			float fontSizeInPoints =
				float.Parse(
				(string)registryKey.GetValue(registryKeyPrefix + "FontSizeInPoints")
				);

			if (fontSizeInPoints == 0.0) {
				// registry entry not found; can't read it
				return null;
			}

			// A missing style value defaults to "", which leaves Regular. ToUpper lets lower-case
			// letters match too.
			string strFontStyle =
				((string)registryKey.GetValue(registryKeyPrefix + "FontStyle","")).ToUpper();

			if (strFontStyle.IndexOf("B") != -1) {
				fontStyle |= FontStyle.Bold;
			}
			if (strFontStyle.IndexOf("I") != -1) {
				fontStyle |= FontStyle.Italic;
			}
			if (strFontStyle.IndexOf("U") != -1) {
				fontStyle |= FontStyle.Underline;
			}
			if (strFontStyle.IndexOf("S") != -1) {
				fontStyle |= FontStyle.Strikeout;
			}

			font = new Font(fontName,fontSizeInPoints,fontStyle);
			return font;
		}
	}
}
