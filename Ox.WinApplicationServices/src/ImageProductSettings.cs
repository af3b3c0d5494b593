/*
 * Holds a set of per-account options (six flags, five renaming strings, a category and a list of
 * languages) and keeps them in a file whose path comes from the account id. SaveSettings
 * serializes the whole instance into that file, and LoadSettings deserializes the file and copies
 * each field back into the current instance through fillObject. Both take the same static lock, so
 * in one process a save and a load never overlap on the file.
 */
using System;
using IxdeNia.Sys.Utils;
using System.IO;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using System.Collections.Generic;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Helpers;

namespace Ox.WinApplicationServices
{
	/// <summary>
	/// The serializer that SaveSettings and LoadSettings call handles the whole instance, so any
	/// new field added here is also written to and read from the file.
	/// </summary>
	[Serializable]
	public class ImageProductSettings
	{
		private string selectedCategory;

		private string renamingParam1 = null;

		private string renamingParam2 = null;

		private string renamingParam3 = null;

		private string renamingParam4 = null;

		private string renamingParam5 = null;

		private bool associateImageToProduct;

		private bool deletingExistingImage;

		private bool renameImage;

		private bool assignCategory;

		private bool useRefPathCategory;

		private bool useProductCategory;

		private List<string> selectedLanguage = new List<string>();

		public bool UseRefPathCategory
		{
			get { return useRefPathCategory; }
			set { useRefPathCategory = value; }
		}

		public bool UseProductCategory
		{
			get { return useProductCategory; }
			set { useProductCategory = value; }
		}

		public bool AssignCategory
		{
			get { return assignCategory; }
			set { assignCategory = value; }
		}

		public bool RenameImage
		{
			get { return renameImage; }
			set { renameImage = value; }
		}

		public bool AssociateImageToProduct
		{
			get { return associateImageToProduct; }
			set { associateImageToProduct = value; }
		}

		public bool DeletingExistingImage
		{
			get { return deletingExistingImage; }
			set { deletingExistingImage = value; }
		}

		public string SelectedCategory
		{
			get { return selectedCategory; }
			set { selectedCategory = value; }
		}

		public IList<string> SelectedLanguage
		{
			get { return selectedLanguage; }
			set
			{
				// The setter casts to List<string>, so an IList<string> of any other type throws
				// InvalidCastException here.
				selectedLanguage = (List<string>)value;
			}
		}

		public string RenamingParam5
		{
			get { return renamingParam5; }
			set { renamingParam5 = value; }
		}

		public string RenamingParam4
		{
			get { return renamingParam4; }
			set { renamingParam4 = value; }
		}

		public string RenamingParam3
		{
			get { return renamingParam3; }
			set { renamingParam3 = value; }
		}

		public string RenamingParam2
		{
			get { return renamingParam2; }
			set { renamingParam2 = value; }
		}

		public string RenamingParam1
		{
			get { return renamingParam1; }
			set { renamingParam1 = value; }
		}

		/// <summary>
		/// The lock is static, so it is shared by every instance of the class.
		/// </summary>
		public static object syncObject = new object();

		/// <summary>
		/// Gives the error when the settings file can't be written, so the caller can tell the user.
		/// </summary>
		public IResult SaveSettings(IWSIdentity identity)
		{
			lock (syncObject)
			{
				string fileName = Misc.ImageProductSettingsPathFileName(identity.AccountId);

				// An empty path throws instead of producing an error result.
				if (STRUtils.IsNullOrEmpty(fileName)) throw new OxArgumentNullException("fileName");

				// FileMode.Create makes a new file or truncates an existing one, so a failed
				// serialization can leave the old settings lost.
				IDataResult<FileStream> fileStreamResult = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.Write);

				// When the file opens and serializes without error, this result is returned just
				// as it was constructed.
				DataResultService<ImageProductSettings> errorResult = new DataResultService<ImageProductSettings>();

				try
				{
					if (fileStreamResult.IsError)
					{
						errorResult.SetResult(fileStreamResult);

					}
					else
					{
						try
						{
							SerializationUtils.SaveObjectToStream(fileStreamResult.Data, this, false);
						}
						catch (Exception ex)
						{
							// The first result is released and replaced by one that carries code
							// 500, code 1002 and the message of the exception that
							// OxErrorHelper.FindInnerException picks out.
							ClassUtils.FreeAndNull(ref errorResult);

							Exception innerException = OxErrorHelper.FindInnerException(ex);

							errorResult = new DataResultService<ImageProductSettings>(500,
																   1002,
																   innerException.Message,
																   innerException);
						}
					}
				}
				finally
				{
					// Runs on both the success path and the error paths, so the stream result is
					// always disposed.
					fileStreamResult.Dispose();
				}
				return errorResult;
			}
		}

		/// <summary>
		/// Errors are collected in errorResult but not returned, so a caller cannot tell a failed
		/// load from a good one. After a failure the fields keep their current values.
		/// </summary>
		public void LoadSettings(IWSIdentity identity)
		{
			lock (syncObject)
			{
				string fileName = Misc.ImageProductSettingsPathFileName(identity.AccountId);

				if (STRUtils.IsNullOrEmpty(fileName)) throw new OxArgumentNullException("fileName");

				IDataResult<FileStream> fileStreamResult = OxFileUtils.GetFileStream(fileName, FileMode.Open, FileAccess.Read);

				DataResultService<ImageProductSettings> errorResult = new DataResultService<ImageProductSettings>();

				try
				{
					if (fileStreamResult.IsError)
					{
						errorResult.SetResult(fileStreamResult);

					}
					else
					{
						try
						{
							// Deserialization gives a new object, so its values are copied into
							// this instance instead of replacing it.
							fillObject((ImageProductSettings)SerializationUtils.LoadObjectBinnary(fileStreamResult.Data, true));


						}
						catch (Exception ex)
						{
							ClassUtils.FreeAndNull(ref errorResult);

							Exception innerException = OxErrorHelper.FindInnerException(ex);

							errorResult = new DataResultService<ImageProductSettings>(500,
																   1002,
																   innerException.Message,
																   innerException);
						}
					}
				}
				finally
				{
					fileStreamResult.Dispose();
				}
			}
		}

		/// <summary>
		/// Copies all thirteen fields one by one. selectedLanguage is copied by reference, so it
		/// becomes the loaded object's list rather than a copy.
		/// </summary>
		private void fillObject(ImageProductSettings settings)
		{
			associateImageToProduct = settings.associateImageToProduct;
			deletingExistingImage = settings.deletingExistingImage;
			renamingParam1 = settings.renamingParam1;
			renamingParam2 = settings.renamingParam2;
			renamingParam3 = settings.renamingParam3;
			renamingParam4 = settings.renamingParam4;
			renamingParam5 = settings.renamingParam5;
			selectedLanguage = settings.selectedLanguage;
			selectedCategory = settings.selectedCategory;
			assignCategory = settings.assignCategory;
			renameImage = settings.renameImage;
			useProductCategory = settings.useProductCategory;
			useRefPathCategory = settings.useRefPathCategory;
		}
	}
}
