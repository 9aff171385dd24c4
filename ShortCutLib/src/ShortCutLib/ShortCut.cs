using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ShortCutLib
{
	public partial class ShortCut
	{
		private string m_filepath;
		private string m_workdir;
		private string m_lnkdesc;
		private string m_lnkpath;
		private string m_pszArgs;
		private int m_iShowCmd;

		public string FilePath
		{
			get
			{
				return m_filepath;
			}
			set
			{
				m_filepath = value;
			}
		}

		public string WorkDir
		{
			get
			{
				return m_workdir;
			}
			set
			{
				m_workdir = value;
			}
		}

		public string LnkDesc
		{
			get
			{
				return m_lnkdesc;
			}
			set
			{
				m_lnkdesc = value;
			}
		}

		public string LnkPath
		{
			get
			{
				return m_lnkpath;
			}
			set
			{
				m_lnkpath = value;
			}
		}

		public string Args
		{
			get
			{
				return m_pszArgs;
			}
			set
			{
				m_pszArgs = value;
			}
		}

		public int ShowCmd
		{
			get
			{
				return m_iShowCmd;
			}
			set
			{
				m_iShowCmd = value;
			}
		}

		/// <summary>
		/// Marshals the bool as one byte to match the native return type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CreateLink()
		{
			// Copies each property into unmanaged UTF-16 memory; a null property gives a null
			// pointer rather than an empty string.
			IntPtr intPtr = Marshal.StringToCoTaskMemUni(FilePath);
			IntPtr intPtr2 = intPtr;
			IntPtr intPtr3 = Marshal.StringToCoTaskMemUni(LnkPath);
			IntPtr intPtr4 = intPtr3;
			IntPtr intPtr5 = Marshal.StringToCoTaskMemUni(LnkDesc);
			IntPtr intPtr6 = intPtr5;
			IntPtr intPtr7 = Marshal.StringToCoTaskMemUni(WorkDir);
			IntPtr intPtr8 = intPtr7;
			IntPtr intPtr9 = Marshal.StringToCoTaskMemUni(Args);
			IntPtr intPtr10 = intPtr9;
			// The five buffers must stay allocated until _CreateLink returns, and it has to finish
			// with them by then because they are freed right after.
			int result = _CreateLink((ushort*)(void*)intPtr2, (ushort*)(void*)intPtr4, (ushort*)(void*)intPtr6, (ushort*)(void*)intPtr8, (ushort*)(void*)intPtr10, ShowCmd);
			Marshal.FreeCoTaskMem(intPtr2);
			Marshal.FreeCoTaskMem(intPtr4);
			Marshal.FreeCoTaskMem(intPtr6);
			Marshal.FreeCoTaskMem(intPtr8);
			Marshal.FreeCoTaskMem(intPtr10);
			// Only a status of zero counts as success, so positive non-zero codes are reported as
			// failure too.
			return result == 0;
		}
	}
}
