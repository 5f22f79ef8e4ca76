using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace LogiGamer
{
	/// <summary>
	/// Reads icons out of .ico files and out of the icon resources of .exe and .dll files.
	/// Icon numbers count the icon groups of a program file in resource order; an .ico file holds
	/// icon number 0 only.
	/// </summary>
	public class ExtractIconUtil
	{
		const int RT_ICON = 3;
		const int RT_GROUP_ICON = 14;

		/// <summary>
		/// The 16x16 image of icon number index in fileName, or null when the file has no such
		/// icon.
		/// </summary>
		public static Icon GetSmallIcon(string fileName, int index)
		{
			if (IsIconFile(fileName))
				return index == 0 ? new Icon(fileName, 16, 16) : null;

			byte[] image = ReadPE(fileName);
			ArrayList groups = FindResources(image, RT_GROUP_ICON);
			if (image == null || index < 0 || index >= groups.Count)
				return null;
			byte[] group = ((byte[][])groups[index])[1];

			// GRPICONDIR: 6 byte header, then 14 byte entries ending in the RT_ICON id; the
			// 16 pixel wide entry is taken, else the first.
			int count = BitConverter.ToUInt16(group, 4);
			int entry = 6;
			for (int i = 0; i < count; i++)
			{
				if (group[6 + i * 14] == 16)
				{
					entry = 6 + i * 14;
					break;
				}
			}
			int iconId = BitConverter.ToUInt16(group, entry + 12);
			foreach (byte[][] icon in FindResources(image, RT_ICON))
			{
				if (BitConverter.ToInt32(icon[0], 0) != iconId)
					continue;
				// An .ico file of one image: ICONDIR, one ICONDIRENTRY, then the image data.
				MemoryStream ico = new MemoryStream();
				BinaryWriter w = new BinaryWriter(ico);
				w.Write((short)0);
				w.Write((short)1);
				w.Write((short)1);
				w.Write(group, entry, 8);
				w.Write(icon[1].Length);
				w.Write(22);
				w.Write(icon[1]);
				ico.Position = 0;
				return new Icon(ico, 16, 16);
			}
			return null;
		}

		/// <summary>
		/// How many icons GetSmallIcon can read from fileName.
		/// </summary>
		public static int GetIconCount(string fileName)
		{
			if (IsIconFile(fileName))
				return 1;
			return FindResources(ReadPE(fileName), RT_GROUP_ICON).Count;
		}

		static bool IsIconFile(string fileName)
		{
			return Path.GetExtension(fileName).ToLower() == ".ico";
		}

		static byte[] ReadPE(string fileName)
		{
			byte[] image = File.ReadAllBytes(fileName);
			if (image.Length < 64 || image[0] != 'M' || image[1] != 'Z')
				return null;
			int pe = BitConverter.ToInt32(image, 0x3C);
			if (pe < 0 || pe + 24 > image.Length || BitConverter.ToInt32(image, pe) != 0x4550)
				return null;
			return image;
		}

		/// <summary>
		/// The resources of one type, in directory order, each as { id (4 bytes), data }.
		/// </summary>
		static ArrayList FindResources(byte[] image, int type)
		{
			ArrayList found = new ArrayList();
			if (image == null)
				return found;

			int pe = BitConverter.ToInt32(image, 0x3C);
			int sections = BitConverter.ToUInt16(image, pe + 6);
			int optional = pe + 24;
			int optionalSize = BitConverter.ToUInt16(image, pe + 20);
			// The data directories start 96 bytes into a PE32 optional header, 112 into PE32+;
			// the resource directory is the third.
			int directories = optional + (BitConverter.ToUInt16(image, optional) == 0x20b ? 112 : 96);
			int resourceRva = BitConverter.ToInt32(image, directories + 2 * 8);
			int root = RvaToOffset(image, optional + optionalSize, sections, resourceRva);
			if (resourceRva == 0 || root < 0)
				return found;

			foreach (int[] typeEntry in DirectoryEntries(image, root, root))
			{
				if (typeEntry[0] != type)
					continue;
				foreach (int[] nameEntry in DirectoryEntries(image, root, typeEntry[1]))
				{
					int[] language = (int[])DirectoryEntries(image, root, nameEntry[1])[0];
					int dataRva = BitConverter.ToInt32(image, language[1]);
					int size = BitConverter.ToInt32(image, language[1] + 4);
					byte[] data = new byte[size];
					Array.Copy(image, RvaToOffset(image, optional + optionalSize, sections, dataRva), data, 0, size);
					found.Add(new byte[][] { BitConverter.GetBytes(nameEntry[0]), data });
				}
			}
			return found;
		}

		/// <summary>
		/// The entries of the resource directory at offset, each as { id, file offset of the
		/// subdirectory or data entry }; named entries get id -1.
		/// </summary>
		static ArrayList DirectoryEntries(byte[] image, int root, int offset)
		{
			ArrayList entries = new ArrayList();
			int count = BitConverter.ToUInt16(image, offset + 12) + BitConverter.ToUInt16(image, offset + 14);
			for (int i = 0; i < count; i++)
			{
				int name = BitConverter.ToInt32(image, offset + 16 + i * 8);
				int target = BitConverter.ToInt32(image, offset + 20 + i * 8);
				entries.Add(new int[] { name < 0 ? -1 : name, root + (target & 0x7FFFFFFF) });
			}
			return entries;
		}

		static int RvaToOffset(byte[] image, int sectionTable, int sections, int rva)
		{
			for (int i = 0; i < sections; i++)
			{
				int s = sectionTable + i * 40;
				int virtualAddress = BitConverter.ToInt32(image, s + 12);
				int rawSize = BitConverter.ToInt32(image, s + 16);
				if (rva >= virtualAddress && rva < virtualAddress + rawSize)
					return rva - virtualAddress + BitConverter.ToInt32(image, s + 20);
			}
			return -1;
		}
	}
}
