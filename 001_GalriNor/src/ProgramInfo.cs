/*
 * Holds one program's name and version with three Fileinfo lists, and finds a program by name in a
 * list.
 */
using System;
using System.Collections.Generic;

namespace GalriNor
{
	public class ProgramInfo
	{
		private string m_Name = string.Empty;
		public string Name
		{ 
			get
			{ 
				return m_Name;
			} set 
				{ 
					m_Name = value;
				}
		}
		private string m_Version = string.Empty;
		public string Version
		{ 
			get
			{ 
				return m_Version;
			} set 
				{ 
					m_Version = value;
				}
		}
		List<Fileinfo> m_InstallList;
		public List<Fileinfo> InstallList
		{
			get
			{
				return m_InstallList;
			}
			set
			{
				m_InstallList = value;
			}
		}

		private List<Fileinfo> m_DocumentList;
		public List<Fileinfo> DocumentList
		{
			get
			{
				return m_DocumentList;
			}
			set
			{
				m_DocumentList = value;
			}
		}

		private List<Fileinfo> m_ToolList;
		public List<Fileinfo> ToolList
		{
			get
			{
				return m_ToolList;
			}
			set
			{
				m_ToolList = value;
			}
		}

		/// <summary>
		/// The lists start empty rather than null, but the setters still accept null.
		/// </summary>
		public ProgramInfo()
		{
			m_InstallList = new List<Fileinfo>();
			m_DocumentList = new List<Fileinfo>();
			m_ToolList = new List<Fileinfo>();
		}

		/// <summary>
		/// Returns the first item whose Name equals programName by ordinal comparison. Returns null
		/// for a null list, a null or empty name, or when nothing matches.
		/// </summary>
		public static ProgramInfo GetProgramInfo(List<ProgramInfo> list, string programName)
		{
			if (list == null || string.IsNullOrEmpty(programName))
			{
				return null;
			}
			else
			{ 
				foreach (var item in list)
				{
					if (item.Name == programName)
					{
						return item;
					}
				}
				return null;
			}
		}
	}
}
