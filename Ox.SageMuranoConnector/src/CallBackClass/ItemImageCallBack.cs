/*
 * Imports a product's picture during a product mapping run by resolving the row's image id to a
 * file, copying it into the desktop data folder, and running a saved image transformation on it.
 * DoOnBeginCallBack creates the parent-SKU list, DoOnCallBack uses it for each row, and
 * DoOnEndCallBack frees it, so the begin call must come first. The transformation object is
 * rebuilt only when an instance is deserialized, because the constructor does not load it. During
 * SaveTransformation, its progress events import each generated file and write the resulting file
 * names onto the product's first image entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Ox.CommonApplicationServices;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.SageConnector.CallBackClass;
using Ox.SageMuranoConnector.Helper;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxDrawing;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;
using OxConnectorEntity.CallBack;

namespace Ox.SageMuranoConnector.CallBackClass
{
	[Serializable]
	[CallBackId(7)]
	public sealed class ItemImageCallBack : AbstractMapEntityCallBack, ISageCallBack
	{
		/// <summary>
		/// Assigned through the ISageCallBack.Connection setter and excluded from serialization.
		/// </summary>
		[NonSerialized]
		private IOxdbProviderConnection connection;

		/// <summary>
		/// Not serialized; Load_TransformationImage rebuilds it after deserialization. While it is
		/// null, DoOnCallBack skips all image work.
		/// </summary>
		[NonSerialized]
		private OxTransformationImage _transformationImage;

		/// <summary>
		/// Category passed to ImportImageFile in the progress handler. It is set only when
		/// _attachToItemCategory is true, and otherwise stays null.
		/// </summary>
		[NonSerialized]
		private string _imageCategory;

		/// <summary>
		/// Pairs each parent SKU with a "thumbnail;main;zoom" file-name string. The list lives from
		/// DoOnBeginCallBack to DoOnEndCallBack and is not serialized.
		/// </summary>
		[NonSerialized]
		private List<KeyValuePair<string, string>> _keyValueList;

		private bool _importImage;

		private bool _attachToItemCategory;

		private bool? _updateImagesFromMainLanguage;

		public bool AttachToItemCategory
		{
			get => _attachToItemCategory;
			set => _attachToItemCategory = value;
		}

		public bool ImportImage
		{
			get => _importImage;
			set => _importImage = value;
		}

		public bool? UpdateImagesFromMainLanguage
		{
			get => _updateImagesFromMainLanguage;
			set => _updateImagesFromMainLanguage = value;
		}

		/// <summary>
		/// Releases the transformation object first; the finally block makes sure the base cleanup
		/// runs even if that release throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				ClassUtils.FreeAndNull(ref _transformationImage);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		/// <summary>
		/// Loads the account's global image-transformation settings and hooks up the three event
		/// handlers. If there is no identity, or the load returns no data, the field stays null and
		/// images are not imported.
		/// </summary>
		private void Load_TransformationImage()
		{
			if (InnerServicesHelper.Identity != null)
			{
				using (IDataResult<OxTransformationImage> dataResult = OxTransformationImage.LoadSetting(
					Misc.SageMuranoImagesGlobalImportTransformationSettingsPathFileName(InnerServicesHelper.Identity.AccountId), 
					Misc.DeskTopDataPathTempFileName(Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity, true)))
				{
					_transformationImage = dataResult.ExtractData();
					if (_transformationImage != null)
					{
						_transformationImage.DoProgress += _transformationImage_DoProgress;
						_transformationImage.DoCompleted += _transformationImage_DoCompleted;
						_transformationImage.DoStart += _transformationImage_DoStart;
					}
				}
			}
		}

		/// <summary>
		/// Runs after deserialization, because the transformation object and its event
		/// subscriptions are not serialized.
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		private void Deserialized(System.Runtime.Serialization.StreamingContext context)
		{
			Load_TransformationImage();
		}

		/// <summary>
		/// For one mapped row, this finds the image, copies it, and transforms it. Missing images
		/// or files are not errors and still return OK; a transformation failure is returned as a
		/// warning.
		/// </summary>
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
		{
			SageMuranoProductEntity productEntity = ((SageMuranoProductEntity)args.CurrentEntity);

			if (ImportImage && _transformationImage != null)
			{
				// The row's ImagenExt column holds a Guid that InnerServicesHelper.GetImage turns
				// into a file path for this product.
				Guid imagenExt = DBUtils.Cast<Guid>(args.CurrentRow["ImagenExt"]);
				string imagePath = InnerServicesHelper.GetImage(imagenExt, productEntity);
				if (!STRUtils.IsNullOrEmpty(imagePath))
				{
					if (_attachToItemCategory)
					{
						_imageCategory = productEntity.Category1.Name;
					}
					if (FilesUtils.Exists(imagePath))
					{
						// This is the target of the copy, in the user's desktop data folder and
						// under the source file's name.
						FileInfo imageToCopyFileInfo = new FileInfo(Misc.DeskTopDataPathFileName(InnerServicesHelper.Identity) + FilesUtils.ExtractFileName(imagePath));
						FileInfo fileInfo = new FileInfo(imagePath);

						// The copy is skipped only when a file is already there and has the same
						// image content; otherwise it is overwritten.
						if ((!imageToCopyFileInfo.Exists) || (!Ox.WinApplicationServices.Helpers.Misc.ImagesAreEqual(imageToCopyFileInfo.FullName, fileInfo.FullName)))
						{
							fileInfo.CopyTo(imageToCopyFileInfo.FullName, true);
							imageToCopyFileInfo.Refresh();
						}
						List<ImageFileList> imageFileListToCreate = new List<ImageFileList>();
						ImageFileList imgFileList = new ImageFileList(fileInfo, FilesUtils.ExtractDirFileName(imagePath), FilesUtils.ExtractDirFileName(imagePath));
						imageFileListToCreate.Add(imgFileList);
						// SaveTransformation reads the source path from this property, so it must
						// be set before the call.
						_transformationImage.PathFileName = imagePath;
						IResult transformationIResult = _transformationImage.SaveTransformation(productEntity);
						// On failure, the copy made above is deleted so that no untransformed file
						// is left behind, and the row becomes a warning instead of stopping the
						// run.
						if (transformationIResult.IsError)
						{
							imageToCopyFileInfo.Delete();
							return ResultServiceHelper.NewWarning(transformationIResult.ErrorDetails);
						}
						else
						{
							// For a variant with a parent SKU, the names the progress handler just
							// wrote to ImagesList[0] are joined. For example, thumb.jpg, main.jpg
							// and zoom.jpg become "thumb.jpg;main.jpg;zoom.jpg".
							if (!STRUtils.IsNullOrEmpty(productEntity.ParentItemSKU))
							{
								_keyValueList.Add(new KeyValuePair<string, string>(productEntity.ParentItemSKU, 
									STRUtils.Format("{0};{1};{2}", productEntity.ImagesList[0].ThumbnailImgFileName, productEntity.ImagesList[0].ImgFileName, productEntity.ImagesList[0].ZoomImgFileName)));
							}
							else if (!STRUtils.IsNullOrEmpty(productEntity.ParentItemSKU) && _keyValueList.Count > 0)
							{
								foreach (KeyValuePair<string, string> keyValue in _keyValueList)
								{
									if (keyValue.Key == productEntity.ParentItemSKU)
									{
										productEntity.AddToImagesListId(null, null, null);

										foreach (string imagePathFileName in STRUtils.StringToArrayString(keyValue.Value, ";"))
										{
											if (STRUtils.IsNullOrEmpty(productEntity.ImagesList[0].ThumbnailImgFileName))
											{
												productEntity.SmallImgFileName = productEntity.ImagesList[0].ThumbnailImgFileName = imagePathFileName;
											}
											else if (STRUtils.IsNullOrEmpty(productEntity.ImagesList[0].ImgFileName))
											{
												productEntity.BigImgFileName = productEntity.ImagesList[0].ImgFileName = imagePathFileName;
											}
											else if (STRUtils.IsNullOrEmpty(productEntity.ImagesList[0].ZoomImgFileName))
											{
												productEntity.ZoomImgFileName = productEntity.ImagesList[0].ZoomImgFileName = imagePathFileName;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable => true;

		IOxdbProviderConnection ISageCallBack.Connection
		{
			set => connection = value;
		}
		/// <summary>
		/// Each run starts with an empty parent-SKU list, which DoOnCallBack needs to be non-null.
		/// </summary>
		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
		{
			_keyValueList = new List<KeyValuePair<string, string>>();
			return ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args)
		{
			ClassUtils.FreeAndNull(ref _keyValueList);
		}

		/// <summary>
		/// The two import options are kept across serialization, unlike the transformation state.
		/// </summary>
		public ItemImageCallBack(bool importImage, bool attachToItemCategory, bool updateImagesFromMainLanguage)
		{
			_importImage = importImage;
			_attachToItemCategory = attachToItemCategory;
			_updateImagesFromMainLanguage = updateImagesFromMainLanguage;
		}

		#region Events
		/// <summary>
		/// Before the transformation saves files, a new image entry (with null ids) is added to the
		/// product, so the progress handler has an ImagesList[0] to fill in.
		/// </summary>
		private void _transformationImage_DoStart(object sender, DoStartTransformationImageArgs args)
		{
			if (args.Argument is DataPlugProductEntity dataPlugProductEntity)
			{
				dataPlugProductEntity.AddToImagesListId(null, null, null);
			}
		}

		private void _transformationImage_DoCompleted(object sender, DoCompletedEventArgs args)
		{ }

		/// <summary>
		/// TransformationProcessing sets where each mode writes its output. SaveTransformation then
		/// imports that output and records its bare file name according to the mode's tag.
		/// </summary>
		private void _transformationImage_DoProgress(object sender, DoProgressTransformationImageArgs args)
		{
			switch (args.CurrentAction)
			{
				case TransformationImageAction.TransformationProcessing:
					args.CurrentTransformationImageMode.PathFileNameDestination = args.PathFileName;
					break;
				case TransformationImageAction.SaveTransformation:
					if (args.Argument is DataPlugProductEntity dataPlugProductEntity)
					{
						// Imports the output file from its destination folder into the temp
						// desktop path, under the source file's name and with the current
						// _imageCategory.
						ImportImageHelper.ImportImageFile(new ImageFileList(new FileInfo(args.CurrentTransformationImageMode.PathFileNameDestination),
							Misc.DeskTopDataPathTempFileName(InnerServicesHelper.Identity, true), FilesUtils.ExtractDirFileName(args.CurrentTransformationImageMode.PathFileNameDestination)),
							FilesUtils.ExtractFileName(args.PathFileName), _imageCategory, null, true);
						// The tag chooses which slot gets the file name: thumbnailMode fills the
						// thumbnail and small image, and mainImageMode fills the main and big
						// image.
						if (args.CurrentTransformationImageMode.TagName == "thumbnailMode")
						{
							dataPlugProductEntity.ImagesList[0].ThumbnailImgFileName = dataPlugProductEntity.SmallImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
						}
						else if (args.CurrentTransformationImageMode.TagName == "mainImageMode")
						{
							dataPlugProductEntity.ImagesList[0].ImgFileName = dataPlugProductEntity.BigImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
						}
						else if (args.CurrentTransformationImageMode.TagName == "largeImageMode")
						{
							dataPlugProductEntity.ImagesList[0].ZoomImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
						}
					}
					break;
				default:
					break;
			}
		}
		#endregion
	}
}
