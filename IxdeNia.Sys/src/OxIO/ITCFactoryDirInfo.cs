/*
 * Directory factories that resolve a variable's value against a system folder and create the
 * directory when it is missing. Subclasses of SpecialFolderFactoryDirInfo choose the root through
 * SpecialFolder and an optional Folder subpath; the path is computed on the first NewDirInfo call
 * under SyncRoot and reused afterwards. SysTempPathFactoryDirInfo recomputes its path under the
 * temp directory on every call. Both accept an empty value, which
 * SpecialFolderFactoryDirInfoValidator lets through while checking that any other value is a valid
 * path.
 */
using System;
using System.IO;

using IxdeNia.Sys;
using IxdeNia.Sys.OxIO.Configuration;

using IxdeNia.Sys.ComposantModel;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.OxIO
	{
	[ValueConfigurationProperty(IsRequired = false, AutoriseEmptyValue = true)]
	[ConfigurationValueValidator(typeof(SpecialFolderFactoryDirInfoValidator))]
	public abstract class SpecialFolderFactoryDirInfo : IITCFactoryDirInfo, Interfaces.IITCSyncClasse
		{
		/// <summary>
		/// Null until the first NewDirInfo call; once set, later calls reuse it whatever variable
		/// they receive, so a cached instance hands every variable the path built from the first
		/// one.
		/// </summary>
		private DirectoryInfo _Directory;
		private object _SyncRoot;

		protected SpecialFolderFactoryDirInfo()
			{
			_SyncRoot = new object();
			}

		public bool IsPersistant {
			get { return true; }
			}

		public abstract System.Environment.SpecialFolder SpecialFolder { get; }

		protected virtual String Folder {
			get { return null; }
			}

		public virtual DirectoryInfo Directory {
			get { return _Directory; }
			}

		public IITCDirInfo NewDirInfo(IITCVarEnvironnement in_VarEnvironnement)
			{
			if (_Directory == null) {
				lock (_SyncRoot) {
					string l_RootDir;

					// Only ApplicationData, CommonApplicationData and LocalApplicationData produce
					// a root; the folders listed below and any other value throw
					// ITCNotImplementedException, the latter with "Unknow" prefixed to the folder
					// name.
					switch (SpecialFolder) {
						case System.Environment.SpecialFolder.ApplicationData:
							l_RootDir = UserCourant.Dir_ApplicationData();
							break;
						case System.Environment.SpecialFolder.CommonApplicationData:
							l_RootDir = AllUsersUtils.Dir_CommonApplicationData();
							break;
						case System.Environment.SpecialFolder.LocalApplicationData:
							l_RootDir = UserCourant.Dir_LocalApplicationData();
							break;
						case System.Environment.SpecialFolder.Desktop:
						case System.Environment.SpecialFolder.Programs:
						case System.Environment.SpecialFolder.Personal:
						case System.Environment.SpecialFolder.Favorites:
						case System.Environment.SpecialFolder.Startup:
						case System.Environment.SpecialFolder.Recent:
						case System.Environment.SpecialFolder.SendTo:
						case System.Environment.SpecialFolder.StartMenu:
						case System.Environment.SpecialFolder.MyMusic:
						case System.Environment.SpecialFolder.DesktopDirectory:
						case System.Environment.SpecialFolder.MyComputer:
						case System.Environment.SpecialFolder.Templates:
						case System.Environment.SpecialFolder.InternetCache:
						case System.Environment.SpecialFolder.Cookies:
						case System.Environment.SpecialFolder.History:
						case System.Environment.SpecialFolder.System:
						case System.Environment.SpecialFolder.ProgramFiles:
						case System.Environment.SpecialFolder.MyPictures:
						case System.Environment.SpecialFolder.CommonProgramFiles:
							throw new ITCNotImplementedException(SpecialFolder.ToString());
						default:
							throw new ITCNotImplementedException("Unknow" + SpecialFolder.ToString());
						}

					// With Folder "App" and value "Data", the path is the root, then "App", then
					// "Data", where the root and Folder are passed through CompleteDirName and the
					// value is appended as is; a blank value leaves the path ending at the Folder.
					String l_Folder = Folder;

					System.Text.StringBuilder l_StrBuilder = new System.Text.StringBuilder(l_RootDir.CompleteDirName());

					if (!l_Folder.IsNullOrEmptyOrWhiteSpace())
						l_StrBuilder.Append(l_Folder.CompleteDirName());

					if (!String.IsNullOrWhiteSpace((String)in_VarEnvironnement.Value))
						l_StrBuilder.Append((String)in_VarEnvironnement.Value);

					_Directory = new DirectoryInfo(l_StrBuilder.ToString());
					}
				}

			if (!_Directory.Exists)
				_Directory.Create();

			return new ITCSimpleDirInfo(in_VarEnvironnement, _Directory);
			}

		public object SyncRoot {
			get {
				return _SyncRoot;
				}
			}

		public bool IsSynchronized {
			get { return true; }
			}
		}

	[ValueConfigurationProperty(IsRequired = false, AutoriseEmptyValue = true)]
	[ConfigurationValueValidator(typeof(SpecialFolderFactoryDirInfoValidator))]
	public sealed class SysTempPathFactoryDirInfo : IITCFactoryDirInfo
		{

		public bool IsPersistant {
			get { return true; }
			}

		/// <summary>
		/// Builds a fresh path from the temp directory and the value on each call, so different
		/// variables get different directories; a blank value gives the temp directory itself.
		/// </summary>
		public IITCDirInfo NewDirInfo(IITCVarEnvironnement in_VarEnvironnement)
			{
			System.Text.StringBuilder l_StrBuilder = new System.Text.StringBuilder(AllUsersUtils.Dir_Temp().CompleteDirName());

			if (!String.IsNullOrWhiteSpace((String)in_VarEnvironnement.Value))
				l_StrBuilder.Append((String)in_VarEnvironnement.Value);

			DirectoryInfo l_DirInfo = new DirectoryInfo(l_StrBuilder.ToString());

			if (!l_DirInfo.Exists)
				l_DirInfo.Create();

			return new ITCSimpleDirInfo(in_VarEnvironnement, l_DirInfo);
			}
		}

	internal class SpecialFolderFactoryDirInfoValidator : ITCConfigurationValidatorBase
		{
		public override bool CanValidate(Type type)
			{
			return type == typeof(String);
			}

		/// <summary>
		/// Null or empty values pass, while any other string, including whitespace only, must
		/// satisfy PathUtils.IsValidPath; CanValidate limits this validator to String values, which
		/// the cast relies on.
		/// </summary>
		public override void Validate(object value)
			{
			String l_Folder = (String)value;

			if (!l_Folder.IsNullOrEmpty() && !PathUtils.IsValidPath(l_Folder))
				throw new ITCArgumentException("Invalid Path : " + l_Folder);
			}

		}

	}
