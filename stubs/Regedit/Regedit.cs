// Stand-in for the Windows Registry Editor (Regedit.exe) as LogiGamer runs it: "/s <file>"
// imports a .reg file silently into the registry and exits. It reads REGEDIT4 and "Windows
// Registry Editor Version 5.00" files, UTF-16 or ANSI: keys ([key], [-key] deletes one),
// string values ("name"="text", @ for the default value), dword:, hex: values and "name"=-.
// Exit code 0 when the file was imported, 1 when it could not be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;

static class Regedit
{
	static int Main(string[] args)
	{
		string file = null;
		foreach (string arg in args)
		{
			// Every argument other than /s, in any case, is taken as the file name, and the last
			// one wins. Unlike Regedit, which also has switches such as /e, this stub recognizes
			// no other switch.
			if (arg.ToLower() != "/s")
				file = arg;
		}
		if (file == null || !File.Exists(file))
		{
			Console.Error.WriteLine("Regedit: cannot import " + file + ": the file does not exist");
			return 1;
		}
		try
		{
			Import(file);
			return 0;
		}
		catch (Exception e)
		{
			Console.Error.WriteLine("Regedit: cannot import " + file + ": " + e.Message);
			return 1;
		}
	}

	static void Import(string file)
	{
		List<string> lines = new List<string>();
		using (StreamReader reader = new StreamReader(file, Encoding.Default, true))
		{
			string line, pending = "";
			while ((line = reader.ReadLine()) != null)
			{
				// A value may go on over lines that end in a backslash.
				if (line.EndsWith("\\") && !line.TrimStart().StartsWith("["))
				{
					pending += line.Substring(0, line.Length - 1).Trim();
					continue;
				}
				lines.Add(pending + (pending != "" ? line.Trim() : line));
				pending = "";
			}
		}
		if (lines.Count == 0 || (lines[0].Trim() != "REGEDIT4" && lines[0].Trim() != "Windows Registry Editor Version 5.00"))
			throw new FormatException("not a registry file");

		RegistryKey key = null;
		for (int i = 1; i < lines.Count; i++)
		{
			string line = lines[i].Trim();
			if (line == "" || line.StartsWith(";"))
				continue;
			if (line.StartsWith("[") && line.EndsWith("]"))
			{
				if (key != null)
					key.Close();
				key = null;
				string path = line.Substring(1, line.Length - 2);
				if (path.StartsWith("-"))
				{
					string sub;
					RegistryKey root = Root(path.Substring(1), out sub);
					if (root.OpenSubKey(sub) != null)
						root.DeleteSubKeyTree(sub);
				}
				else
				{
					string sub;
					key = Root(path, out sub).CreateSubKey(sub);
				}
				continue;
			}
			if (key == null)
				continue;
			int pos = 0;
			string name = line.StartsWith("@") ? "" : ReadQuoted(line, ref pos);
			if (line.StartsWith("@"))
				pos = 1;
			if (pos >= line.Length || line[pos] != '=')
				throw new FormatException("line " + (i + 1) + ": " + line);
			SetValue(key, name, line.Substring(pos + 1).Trim());
		}
		if (key != null)
			key.Close();
	}

	static RegistryKey Root(string path, out string sub)
	{
		int slash = path.IndexOf('\\');
		string root = (slash < 0 ? path : path.Substring(0, slash)).ToUpper();
		sub = slash < 0 ? "" : path.Substring(slash + 1);
		switch (root)
		{
			case "HKEY_CURRENT_USER": case "HKCU": return Registry.CurrentUser;
			case "HKEY_LOCAL_MACHINE": case "HKLM": return Registry.LocalMachine;
			case "HKEY_CLASSES_ROOT": case "HKCR": return Registry.ClassesRoot;
			case "HKEY_USERS": case "HKU": return Registry.Users;
			case "HKEY_CURRENT_CONFIG": case "HKCC": return Registry.CurrentConfig;
		}
		throw new FormatException("unknown root key " + root);
	}

	// Reads a quoted string starting at pos, undoing the \\ and \" escapes.
	static string ReadQuoted(string line, ref int pos)
	{
		if (line[pos] != '"')
			throw new FormatException("expected a quoted string: " + line);
		StringBuilder text = new StringBuilder();
		for (pos++; pos < line.Length && line[pos] != '"'; pos++)
		{
			if (line[pos] == '\\' && pos + 1 < line.Length)
				pos++;
			text.Append(line[pos]);
		}
		pos++;
		return text.ToString();
	}

	static void SetValue(RegistryKey key, string name, string data)
	{
		if (data == "-")
		{
			key.DeleteValue(name, false);
		}
		else if (data.StartsWith("\""))
		{
			int pos = 0;
			key.SetValue(name, ReadQuoted(data, ref pos), RegistryValueKind.String);
		}
		else if (data.StartsWith("dword:"))
		{
			key.SetValue(name, unchecked((int)Convert.ToUInt32(data.Substring(6), 16)), RegistryValueKind.DWord);
		}
		else if (data.StartsWith("hex"))
		{
			string kind = data.Substring(0, data.IndexOf(':'));
			List<byte> bytes = new List<byte>();
			foreach (string b in data.Substring(kind.Length + 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				bytes.Add(Convert.ToByte(b.Trim(), 16));
			// Every hex kind except hex(2) and hex(7), such as hex(b) or hex(0), is stored here as
			// a plain binary value. Regedit instead keeps the type the suffix names, so hex(b)
			// becomes a QWORD.
			if (kind == "hex(2)")
				key.SetValue(name, Encoding.Unicode.GetString(bytes.ToArray()).TrimEnd('\0'), RegistryValueKind.ExpandString);
			else if (kind == "hex(7)")
				key.SetValue(name, Encoding.Unicode.GetString(bytes.ToArray()).TrimEnd('\0').Split('\0'), RegistryValueKind.MultiString);
			else
				key.SetValue(name, bytes.ToArray(), RegistryValueKind.Binary);
		}
		else
		{
			throw new FormatException("unknown value data " + data);
		}
	}
}
