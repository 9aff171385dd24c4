using System;
using System.IO;
using System.Text;

namespace ShortCutLib
{
	/// <summary>
	/// Writes the shortcut as a Shell Link (.lnk) file in the binary layout of [MS-SHLLINK]: the
	/// header, a LinkInfo holding the target's path, then the description, working folder and
	/// arguments as Unicode strings.
	/// </summary>
	public partial class ShortCut
	{
		const uint HasLinkInfo = 0x2, HasName = 0x4, HasWorkingDir = 0x10, HasArguments = 0x20, IsUnicode = 0x80;
		const int E_INVALIDARG = unchecked((int)0x80070057);

		/// <summary>
		/// Returns 0 once the file is written; E_INVALIDARG without a target or link path, and the
		/// error's HRESULT when the file cannot be written. A null string is left out of the link.
		/// </summary>
		private unsafe static int _CreateLink(ushort* pszFilePath, ushort* pszLnkPath, ushort* pszDesc, ushort* pszWorkDir, ushort* pszArgs, int iShowCmd)
		{
			string target = text(pszFilePath), lnk_path = text(pszLnkPath);
			if (string.IsNullOrEmpty(target) || string.IsNullOrEmpty(lnk_path))
				return E_INVALIDARG;
			string[] strings = { text(pszDesc), text(pszWorkDir), text(pszArgs) };
			uint[] string_flags = { HasName, HasWorkingDir, HasArguments };
			uint flags = HasLinkInfo | IsUnicode;
			for (int i = 0; i < strings.Length; i++)
				if (strings[i] != null)
					flags |= string_flags[i];
			try
			{
				using (BinaryWriter writer = new BinaryWriter(File.Create(lnk_path), Encoding.Unicode))
				{
					writer.Write(0x4C);
					writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
					writer.Write(flags);
					// FileAttributes, the three times, FileSize and IconIndex stay zero.
					writer.Write(new byte[0x3C - 0x18]);
					writer.Write(iShowCmd);
					// HotKey and the reserved fields.
					writer.Write(new byte[0x4C - 0x40]);
					write_link_info(writer, target);
					foreach (string s in strings)
					{
						if (s == null)
							continue;
						writer.Write((ushort)s.Length);
						writer.Write(s.ToCharArray());
					}
				}
			}
			catch (Exception e)
			{
				return e.HResult;
			}
			return 0;
		}

		private unsafe static string text(ushort* p)
		{
			return p == null ? null : new string((char*)p);
		}

		/// <summary>
		/// LinkInfo with a 0x24-byte header: a VolumeID of an unknown drive with an empty label,
		/// then the local path in the system code page and in Unicode, each followed by an empty
		/// common path suffix.
		/// </summary>
		private static void write_link_info(BinaryWriter writer, string target)
		{
			const int header_size = 0x24, volume_id_size = 0x11;
			byte[] ansi_path = Encoding.Default.GetBytes(target + "\0");
			byte[] unicode_path = Encoding.Unicode.GetBytes(target + "\0");
			int ansi_offset = header_size + volume_id_size;
			int suffix_offset = ansi_offset + ansi_path.Length;
			int unicode_offset = suffix_offset + 1;
			int unicode_suffix_offset = unicode_offset + unicode_path.Length;

			writer.Write(unicode_suffix_offset + 2);
			writer.Write(header_size);
			writer.Write(1); // VolumeIDAndLocalBasePath
			writer.Write(header_size);
			writer.Write(ansi_offset);
			writer.Write(0); // no CommonNetworkRelativeLink
			writer.Write(suffix_offset);
			writer.Write(unicode_offset);
			writer.Write(unicode_suffix_offset);

			writer.Write(volume_id_size);
			writer.Write(0); // DriveType: unknown
			writer.Write(0); // DriveSerialNumber
			writer.Write(0x10); // VolumeLabelOffset: the empty label right after these fields
			writer.Write((byte)0);

			writer.Write(ansi_path);
			writer.Write((byte)0);
			writer.Write(unicode_path);
			writer.Write((short)0);
		}
	}
}
