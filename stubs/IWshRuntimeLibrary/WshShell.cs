// Stand-in for the Windows Script Host shell's COM shortcut maker (IWshRuntimeLibrary),
// which has no equivalent off Windows. It keeps only the members LogiGamer calls; Save writes
// the shortcut as a small text file with one "Name=value" line per field.
using System.IO;

namespace IWshRuntimeLibrary
{
	public interface IWshShortcut
	{
		string FullName { get; }
		string TargetPath { get; set; }
		string Arguments { get; set; }
		string IconLocation { get; set; }
		string WorkingDirectory { get; set; }
		void Save();
	}

	public class WshShellClass
	{
		public object CreateShortcut(string pathLink)
		{
			return new WshShortcut(pathLink);
		}
	}

	class WshShortcut : IWshShortcut
	{
		readonly string fullName;

		public WshShortcut(string pathLink)
		{
			fullName = pathLink;
		}

		public string FullName { get { return fullName; } }
		public string TargetPath { get; set; }
		public string Arguments { get; set; }
		public string IconLocation { get; set; }
		public string WorkingDirectory { get; set; }

		public void Save()
		{
			File.WriteAllText(fullName,
				"[Shortcut]\n" +
				"TargetPath=" + TargetPath + "\n" +
				"Arguments=" + Arguments + "\n" +
				"IconLocation=" + IconLocation + "\n" +
				"WorkingDirectory=" + WorkingDirectory + "\n");
		}
	}
}
