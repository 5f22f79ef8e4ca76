/*
 * Copies a registry subtree into another key and exports a key with all its subkeys as REGEDIT4
 * text. Both walks recurse depth-first and close each subkey they open.
 */
namespace melriLin {
	using System;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	using System.IO;

	public class RegistryUtils {
		[DllImport("Advapi32.dll")]
		private static extern long RegSaveKey(UIntPtr hKey, string lpFile, UIntPtr lpSecurityAttributes);  

		[DllImport("Advapi32.dll")]
		private static extern long RegLoadKey(UIntPtr hKey, string lpSubKey, string lpFile);  

	public RegistryUtils() {}
		/// <summary>
		/// Recurses into each subkey before copying this key's values. regDst is closed on return,
		/// so the caller must not use the key it passed in afterwards.
		/// </summary>
		public static void CopyKey(RegistryKey regSrc, RegistryKey regDst) {
			foreach (string s in regSrc.GetSubKeyNames()) {
				RegistryKey tmp = regSrc.OpenSubKey(s);
				CopyKey(tmp,regDst.CreateSubKey(s));
				tmp.Close();
			}
			foreach (string s in regSrc.GetValueNames()) {
				regDst.SetValue(s,regSrc.GetValue(s));
			}
			regDst.Close();
		}

		static public void SaveKey(RegistryKey regKey, StreamWriter f) {
			f.WriteLine("");
			f.WriteLine("[" + regKey.Name + "]");
			object o;
			foreach (string valueName in regKey.GetValueNames()) {
				o = regKey.GetValue(valueName);
				// Only string and int values are written; values of any other type are left out of
				// the output.
				if (o.GetType() == typeof(string)) {
					// Backslashes are doubled and quotes escaped because .reg files treat them as
					// escapes and ends inside quoted strings.
					f.WriteLine("\"" + valueName + "\"=\"" + ((string)o).Replace(@"\",@"\\").Replace("\"","\\\"") + "\"");
				} else if (o.GetType() == typeof(int)) {
					// Ints are written as lower-case hex without padding, so 255 becomes
					// "dword:ff".
					f.WriteLine("\"" + valueName + "\"=dword:" + String.Format("{0:x}",(int)o) + "");
				}
			}
			// Subkeys follow the values of their parent, so each [section] lists its own values
			// before nested sections.
			foreach (string regKeyName in regKey.GetSubKeyNames()) {
				RegistryKey tmp = regKey.OpenSubKey(regKeyName);
				SaveKey(tmp, f);
				tmp.Close();
			}
		}
		/// <summary>
		/// Writes the REGEDIT4 header and a trailing blank line around the recursive dump; the
		/// using block closes the file even if the walk throws.
		/// </summary>
		static public void SaveKey(RegistryKey regKey, string fileName) {
			using (StreamWriter f = new StreamWriter(fileName)) {
				f.AutoFlush = true;
				f.WriteLine("REGEDIT4");
				SaveKey(regKey, f);
				f.WriteLine("");
			}
		}
	}
}
