/*
 * Directory description built from a variable: Name is copied from the variable, and DirFullName
 * is fixed at construction as the DirectoryInfo full path passed through CompleteDirName, while
 * Exists asks the DirectoryInfo each time it is read.
 */
using System;
using System.IO;

using IxdeNia.Sys;
using IxdeNia.Sys.OxIO.Configuration;

using IxdeNia.Sys.ComposantModel;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.OxIO
	{
	internal class ITCSimpleDirInfo : IITCDirInfo
		{
		private DirectoryInfo _DirectoryInfo;
		private String _Name;
		private string _DirFullName;

		internal ITCSimpleDirInfo(IITCVarEnvironnement varEnvironment, DirectoryInfo directoryInfo)
			{
			_DirectoryInfo = directoryInfo;
			_Name = varEnvironment.Name;
			_DirFullName = _DirectoryInfo.FullName.CompleteDirName();
			}

		/// <summary>
		/// Uses the variable's value as the path; a null Value throws NullReferenceException from
		/// ToString before the other constructor runs.
		/// </summary>
		public ITCSimpleDirInfo(IITCVarEnvironnement in_VarEnvironnement) : this(in_VarEnvironnement, new System.IO.DirectoryInfo(in_VarEnvironnement.Value.ToString()))
			{
			}

		#region Public Property

		public String Name {
			get { return _Name; }
			}

		public String DirName {
			get { return _DirectoryInfo.Name; }
			}

		public String DirFullName {
			get { return _DirFullName; }
			}

		#endregion

		#region for IITCMaskPathInfo

		public String DirLink {
			get { return DirFullName; }
			}

		#endregion

		public bool Exists {
			get { return _DirectoryInfo.Exists; }
			}
		}
	}
