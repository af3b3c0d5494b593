using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;

using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Transformation d"une image
	/// </summary>
	[Serializable]
	[DebuggerDisplay("PathFileName = {PathFileName}; CountWaterMarkers = {CountWaterMarkers}; CountMode ={CountMode}")]
	public sealed class OxTransformationImage :	OxObject,
												IOxTansformationImage
	{
	#region	属性
	///<summary>
	/// TransformationImage tag for serialize
	///</summary>
	public const string TagNameTransformationImage = "OxTransformationImage";

	private const string STR_FileName = "fileName";
	private const string STR_EmptyImageNotLoaded = "Empty Image not loaded";
	private const string STR_IsBusy = "Is Busy";
	private const string STR_ImageNotLoaded1 = "Image not loaded : ";
	private const string STR_Cancel = "Cancel";
	internal const string STR_PathFileName = "PathFileName";
	private const string STR_ResultErrorPathFileName = "{0}: {1}";
	private const string STR_TagName = "tagName";
	private const string STR_TransformationMode = "transformationMode";
	private const string STR_TransformationModeInfo = "transformationModeInfo";
	private const string STR_Mode = "mode";
	private const string STR_Modes = "modes";
	private const string STR_InitialImage = "initialImage";
	private const string STR_DefaultSaveMode = "DefaultSaveMode";
	private const string STR_SaveAll = "SaveAll";
	internal const string STR_ImageNotLoaded = "Image not loaded";
	private static Dictionary<Guid, OxSaveModeImageInfo> saveModesRegistries = initSaveMode();
	private static Dictionary<Guid, OxTransformationModeInfo> transformationModeRegistries = initTransformationMode();
	private static Dictionary<Guid, OxWaterMarkerInfo> WaterMarkerRegistries = initWaterMarker();
	
	private static OxSaveModeImageInfo defaultSaveModeImageInfo = new OxSaveImageToJpgInfo();

	private static Dictionary<Guid, T> NewRegistries<T>(params T[] drawingClass) where T : IDrawingClassInfo
		{
			var reg = new Dictionary<Guid,T>(drawingClass.Length);
			foreach(T d in drawingClass)
			{
				reg.Add(d.DrawingClassId, d);
			}
			return reg;
		}

		private static Dictionary<Guid, OxWaterMarkerInfo> initWaterMarker()
		{
			return NewRegistries<OxWaterMarkerInfo>(new OxWaterMarkerImageInfo(), new OxWaterMarkerTextInfo());
		}

		private static Dictionary<Guid, OxTransformationModeInfo> initTransformationMode()
		{
			return NewRegistries<OxTransformationModeInfo>(new OxCloneTransformationModeInfo(),
														 new OxRotateContrastBrightnessInfo(),
														 new OxFixedSizeTransformationInfo(),
														 new OxZoomInOutTransformationInfo(),
														 new OxConstrainProportionsTransformationInfo());
		}

		private static Dictionary<Guid, OxSaveModeImageInfo> initSaveMode()
		{
			return NewRegistries<OxSaveModeImageInfo>(new OxSaveImageNoneInfo(),
													 new OxSaveImageToJpgInfo(),
													 new OxSaveImageOptimizedToJpgInfo(),
													 new OxSaveImageAdvanceInfo());
		}


		///<summary>
		///Obtient un type de save
		///</summary>
		///<param name="drawingClassId">
		///Identitifiant unique du mode.
		///</param>
		public static OxSaveModeImageInfo GetSaveModeImageInfo(Guid drawingClassId)
		{
			return saveModesRegistries[drawingClassId];
		}

		///<summary>
		///Retourne la liste d"des modes de sauve supportés.
		///</summary>
		public static OxSaveModeImageInfo[] SaveModeSupported
		{
			get
			{
				return CollectionUtils.ToArray(saveModesRegistries.Values);
			}
		}


		///<summary>
		///Retourne la liste des modes de transformation d"image supportés.
		///</summary>
		public static OxTransformationModeInfo[] TranformationModeSupported
		{
			get
			{
				return CollectionUtils.ToArray(transformationModeRegistries.Values);
			}
		}

		///<summary>
		///Retourne les types de water marker supportés
		///</summary>
		public static OxWaterMarkerInfo[] WaterMarkerSupported
		{
			get
			{
				return CollectionUtils.ToArray(WaterMarkerRegistries.Values);
			}
		}

		///<summary>
		///Charge les paramètres de drawing
		///</summary>
		///<param name="fileName">
		///Nom du fichier à charger.
		///</param>
		///<param name="temporaryPath">chemin temporaire de l'image</param>
		///<return> 
		///Retourne une instance d"OxTransformationImage.
		///</return>
		///<exception cref="OxArgumentNullException">
		///fileName est null.
		///</exception>
		///<exception cref="OxArgumentException">
		///FileName est une chaine vide ("") ou uniquement des espaces.
		///</exception>
		public static IDataResult<OxTransformationImage> LoadSetting(string fileName, string temporaryPath)
		{
			if (STRUtils.IsNullOrEmpty(fileName))
				throw new OxArgumentNullException(STR_FileName);

			var rFileStream = OxFileUtils.GetFileStream(fileName, FileMode.Open, FileAccess.Read);
			using (rFileStream)
			{
				var rResult = new DataResultService<OxTransformationImage>();

				if (rFileStream.IsError)
				{
					rResult.SetResult(rFileStream);
					return rResult;
				}

				try
				{
					rResult.Data = (OxTransformationImage)SerializationUtils.LoadObjectBinnary(rFileStream.Data, true);
					rResult.Data.DefaultDirectoryDestination = new DirectoryInfo(temporaryPath);
				}
				catch (Exception ex)
				{
					ClassUtils.FreeAndNull(ref rResult);
					var innerException = Ox.Sys.ModelException.OxErrorHelper.FindInnerException(ex);
					rResult = new DataResultService<OxTransformationImage>(500, 1002, innerException.Message, innerException);
				}
				return rResult;
			}
		}		
#endregion

#region	方法
		///<summary>
		/// BackgroundWorker deserialization
		///</summary>
		[OnDeserialized()]
		private void InitBackgroundWorker(StreamingContext context)
		{
			backgroundWorker = new OxBackgroundWorker();
			backgroundWorker.DoWork += StartTransformationImage;
			backgroundWorker.ProgressChanged += ProgressTransformationImage;
			backgroundWorker.RunWorkerCompleted += EndTransformationImage;
			backgroundWorker.WorkerSupportsCancellation = true;
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.GetUserStateOnRunWorkerCompleted = true;
		}

		private OxSaveModeImage defaultSaveMode = DefaultSaveModeImageInfo.NewDrawingClass();

		///<summary>
		///Retourne le save mode par défaut.
		///</summary>
		public static OxSaveModeImageInfo DefaultSaveModeImageInfo
		{
			get
			{
				return defaultSaveModeImageInfo;
			}
		}

		private void ReloadInitialImageStream()
		{
			_AgregatInitialImage.Reload();
		}

		private void CheckInitialImage()
		{
			if (_AgregatInitialImage == null || _AgregatInitialImage.IsEmpty)
			{
				throw new OxTechnicalException(STR_EmptyImageNotLoaded);
			}
		}

		private bool BeginOperation(ITCEventGParamHandler<TransformationImageUserState> handler, ref TransformationImageUserState args)
		{
			try
			{
				CheckThread();
				if (args.StartAction == TransformationImageAction.GlobalTransformation && !ImageIsLoaded)
				{
					CheckInitialImage();
					if (isGlobalProcessing)
					{
						ReloadInitialImageStream();
					}
					args.SetAImage(_AgregatInitialImage);
				}
				else
				{
					Reset(args.PathFileName, isGlobalProcessing);
					args.SetAImage(_AgregatImage);
				}				
				this.progressStateHandler = handler;
			}
			catch(Exception ex)
			{
				args.Dispose();
				args = null;
				throw ex;
			}
			return true;
		}

		///<summary>
		///Enregsitre les paramètres de drawing
		///</summary>
		///<param name="fileName">
		///Nom du fichier de destination.
		///</param>
		///<return> 
		///Retourne une instance d"OxTransformationImage.
		///</return>
		///<exception cref="OxArgumentNullException">
		///fileName est null.
		///</exception>
		///<exception cref="OxArgumentException">
		///FileName est une chaine vide ("") ou uniquement des espaces.
		///</exception>
		public IResult SaveSetting(string fileName)
		{
			CheckThread();
			if (STRUtils.IsNullOrEmpty(fileName))
				throw new OxArgumentNullException(STR_FileName);

			var rFileStream = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
			try
			{
				if (rFileStream.IsError)
				{
					return new ResultService(rFileStream);
				}
				SerializationUtils.SaveObjectToStream(rFileStream.Data, this, true);
				return ResultServiceHelper.NewResultOK();
			}
			finally
			{
				rFileStream.Dispose();
			}
		}

		///<summary>
		/// Gets or sets if the image can preserved its drawing modes after transformation
		///</summary>
		[Browsable(false)]
		public OxTransformationImageSetting TransformationImageSetting 
		{ 
			get 
			{ 
				return transformationImageSetting; 
			} 
			set 
			{
				CheckThread();
				transformationImageSetting = value; 
			} 
		}

		///<summary>
		/// Gets an indicator if an image is loaded.
		///</summary>
		[Browsable(false)]
		public bool Enabled
		{
			get
			{
				return _AgregatImage != null && !_AgregatImage.IsEmpty;
			}
		}

		/// <summary>
		/// 清除绘图状态
		/// </summary>
		protected override void GCDispose()
		{
			base.GCDispose();
		}

		protected override void ExpliciteDispose()
		{
			CheckThread();
			try
			{
				if (_AgregatImage != null)
				{
					_AgregatImage.Dispose(this);
					this._AgregatImage = null;
				}
				if (_AgregatInitialImage != null)
				{
					_AgregatInitialImage.Dispose(this);
					_AgregatInitialImage = null;
				}
				ClassUtils.FreeAndNull(ref backgroundWorker);
				ClassUtils.FreeAndNull(ref waterMarkers);
				if (modes != null)
				{
					CollectionUtils.ClearAndDispose<OxTransformationMode>(modes);
					modes = null;
				}
				ClassUtils.FreeAndNull(ref globalTransformation);
				ClassUtils.FreeAndNull(ref backgroundWorker);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#region WaterMarkers

		/// <summary>
		/// Gets the total number of water markers.
		/// </summary>
		[Browsable(false)]
		public int CountWaterMarkers
		{
			get
			{
				return waterMarkers.Count;
			}
		}

		/// <summary>
		/// Adds the specified waterMarker object.
		/// </summary>
		/// <param name="waterMarker">The waterMarker object to add.</param>
		[RefreshProperties(RefreshProperties.All)]
		public void AddWaterMarker(OxWaterMarker waterMarker)
		{
			CheckThread();
			waterMarkers.Add(waterMarker);
		}

		/// <summary>
		/// Create a new instance of waterMarker of specified type.
		/// </summary>
		/// <param name="waterMarkerInfo">Infos detail the waterMarker to create.</param>
		/// <returns>The created waterMarker object.</returns>
		[RefreshProperties(RefreshProperties.All)]
		public OxWaterMarker AddWaterMarker(OxWaterMarkerInfo waterMarkerInfo)
		{
			CheckThread();
			return waterMarkers.Add(waterMarkerInfo);
		}

		/// <summary>
		/// Removes all waterMarker from either the position or with out it. 
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		public void ClearWaterMarker()
		{
			CheckThread();
			waterMarkers.Clear();
		}
		#endregion// AddWaterMarker

		#region	Done
		///<summary>
		///Ajoute un nouveau mode de transformation
		///</summary>
		///<param name="transformationModeInfo">
		///Information sur le mode de transformation à instancier.
		///</param>
		///<exception cref="OxArgumentNullException">
		///transformationMode est null.
		///</exception>
		[RefreshProperties(RefreshProperties.All)]
		public OxTransformationMode AddMode(OxTransformationModeInfo transformationModeInfo)
		{
			CheckThread();
			if (transformationModeInfo == null)
				throw new OxArgumentNullException(STR_TransformationModeInfo);

			var mode = transformationModeInfo.NewDrawingClass();
			modes.Add(mode);
			return mode;
		}

		/// <summary>
		/// Adds the specified mode object.
		/// </summary>
		/// <param name="mode">The mode object to add.</param>
		[RefreshProperties(RefreshProperties.All)]
		public void AddMode(OxTransformationMode mode)
		{
			CheckThread();
			if (mode == null)
				throw new OxArgumentNullException(STR_Mode);

			modes.Add(mode);
		}

		/// <summary>
		///Ajoute un ensemble de transformation mode
		///</summary>
		///<param name="modes">
		///ensemble de transformation mode à ajouter.
		///</param>
		///<exception cref="OxArgumentNullException">
		///modes is null or empty.
		///</exception>
		public void AddMode(OxTransformationMode[] modes)
		{
			CheckThread();
			if (!CollectionUtils.IsElementArray(modes))
				throw new OxArgumentNullException(STR_Modes);
			
			foreach (var item in modes)
			{
				this.modes.Add(item);
			}
		}

		/// <summary>
		/// Removes the specified transformationMode from either the position or with out it. 
		/// </summary>
		/// <param name="transformationMode">The object to be removed from the <see cref="OxCollectionFormatSetting"/>. The value can be a null reference</param>
		/// <returns>
		/// true if item is successfully removed; otherwise, false. This method also returns false if item was not found in the collection.
		/// </returns>
		public bool Remove(OxTransformationMode transformationMode)
		{
			return Remove(transformationMode, true);
		}

		/// <summary>
		/// Removes the specified transformation mode from either the position or with out it. 
		/// </summary>
		/// <param name="transformationMode">The object to be removed from the <see cref="OxCollectionFormatSetting"/>. The value can be a null reference</param>
		/// <param name="dispose">indicates whether the transformation mode should be disposed.</param>
		/// <returns>
		/// true if item is successfully removed; otherwise, false. This method also returns false if item was not found in the collection.
		/// </returns>
		public bool Remove(OxTransformationMode transformationMode, bool dispose)
		{
			if (transformationMode == null)
				throw new OxArgumentNullException(STR_TransformationMode);
			bool isRemoved = modes.Remove(transformationMode);
			if(dispose)
				transformationMode.Dispose();
			return isRemoved;
		}
		#endregion// Remove

		/// <summary>
		/// Removes all elements either the position or with out it. 
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		public void ClearMode()
		{
			CheckThread();
			CollectionUtils.ClearAndDispose<OxTransformationMode>(modes);
		}

		#region FindByTagName
		private sealed class FindByTagName : ITCAbstractPredicate<OxTransformationMode, string> 
		{
			protected override bool FctPredicate(OxTransformationMode val)
			{
				return STRUtils.IdemTEXT(val.TagName, this.Value);
			}
			public FindByTagName(string tagValue, List<OxTransformationMode> modes) : base(tagValue, modes) { }
		}

		/// <summary>
		/// Find the first occurrence of the tag name and return it; otherwise, returns null.
		/// </summary>
		/// <param name="tagName">The tag name associated with the transformation mode to remove.</param>
		/// <returns>
		/// if the tag name is found return it; otherwise, returns null 
		/// </returns>
		public OxTransformationMode FindByTag(string tagName)
		{
			CheckThread();
			if (STRUtils.IsNullOrEmpty(tagName))
				throw new OxArgumentNullException(STR_TagName);

			using (var predicate = new FindByTagName(tagName, modes))
			{
				return predicate.Find();
			}
		}
		#endregion

		/// <summary>
		/// 重置绘图状态
		/// </summary>
		public void Reset()
		{
			CheckThread();
			if (_AgregatImage != null)
				Reset(_AgregatImage.PathFileName, true);
			else
				Reset(null, false);
		}

		private void ResetTransformationMode()
		{
			isProcessing = false;
			waterMarkers.Reset();
			foreach (var item in modes)
			{
				item.Reset();
			}
		}
		private void Reset(string pathFileName, bool forceReload)
		{
			this.ResetTransformationMode();
			if (forceReload || isProcessing || isGlobalProcessing)
			{
				this.isGlobalProcessing = false;
				if (_AgregatImage != null)
				{
					_AgregatImage.Dispose(this);
				}
				_AgregatImage = OxAImage.LoadImage(this, pathFileName);
				if (_AgregatInitialImage != null)
				{
					ReloadInitialImageStream();
				}
			}
		}
		///<summary>
		/// Quick transformation modes clearing
		///</summary>
		[RefreshProperties(RefreshProperties.All)]
		public void ClearAll()
		{
			CheckThread();
			ClearWaterMarker();
			ClearMode();
		}
		///<summary>
		/// Sets the initial image
		///</summary>
		public void SetInitialImage(ResourceManager rm, string resourceName)
		{
			if (_AgregatInitialImage != null)
			{
				_AgregatInitialImage.Dispose(this);
				this._AgregatInitialImage = null;
			}
			_AgregatInitialImage = OxAImage.CloneImage(this, rm, resourceName);
		}

		///<summary>
		/// Sets the initial image
		///</summary>
		public void SetInitialImage(byte[] bytes)
		{
			if (_AgregatInitialImage != null)
			{
				_AgregatInitialImage.Dispose(this);
				this._AgregatInitialImage = null;
			}
			_AgregatInitialImage = OxAImage.LoadImage(this, bytes);
		}

		#region Save

		/// <summary>
		/// Save the transformation with the PathFileName property for file name.
		/// </summary>
		/// <returns>Returns the status of the operation.</returns>
		public IResult SaveTransformation()
		{
			return SaveTransformation(null);
		}

		/// <summary>
		/// Save the transformation with the PathFileName property for file name.
		/// </summary>
		/// <param name="arg">User parameter.</param>
		/// <returns>Returns the status of the operation.</returns>
		public IResult SaveTransformation(object arg)
		{
			TransformationImageUserState state = new TransformationImageUserState(TransformationImageAction.SaveTransformation, this._AgregatImage, arg);
			if (!this.BeginOperation(SyncProgressState, ref state))
			{
				return ResultServiceHelper.NewError();
			}
			try
			{
				this.StartTransformationImage(this, state);				
				return state.IsError ? state.Results[0] : ResultServiceHelper.NewResultOK();
			}
			finally
			{
				this.EndTransformationImage(this, state);
				if (_AgregatImage != null)
				{
					this._AgregatImage.Dispose(this);
					this._AgregatImage = null;
				}
			}
		}

		///<summary>
		///Apply processing, Save xml setting and all transformation mode save 
		///</summary>
		[Obsolete("Not Implemented!",true)]
		public IResult[] SaveAll()
		{
			return SaveAll(null);
		}

		///<summary>
		///Apply processing, Save xml setting and all transformation mode save 
		///</summary>
		[Obsolete("Not Implemented!", true)]
		public IResult[] SaveAll(object arg)
		{
			var arg2 = new TransformationImageUserState(TransformationImageAction.SaveAll, this._AgregatImage, arg);
			this.BeginOperation(SyncProgressState, ref arg2);
			try
			{
				this.StartTransformationImage(this, arg2);
				return arg2.Results;
			}
			finally
			{
				this.EndTransformationImage(this, arg2);
			}
		}
		#endregion

		#region	Processing

		///<summary>
		///Apply processing
		///</summary>
		public void Processing()
		{
			Processing(null);
		}

		///<summary>
		///Apply processing
		///</summary>
		public void Processing(object arg)
		{
			var arg2 = new TransformationImageUserState(TransformationImageAction.TransformationProcessing, this._AgregatImage, arg);
			if (!this.BeginOperation(SyncProgressState, ref arg2)) return;
			try
			{
				this.StartTransformationImage(this, arg2);
			}
			finally
			{
				this.EndTransformationImage(this, arg2);
			}
		}

		///<summary>
		///Apply global processing
		///</summary>
		/// <param name="owner">Owner of the <see cref="IOxAImage"/> to return.</param>
		/// <returns>Return a new instance of IOxAImage.</returns>
		[RefreshProperties(RefreshProperties.All)]
		public IOxAImage GlobalProcessing(IITCObject owner)
		{
			return GlobalProcessing(owner, null);
		}

		///<summary>
		///Apply global processing
		///</summary>
		///<param name="owner">Owner of the <see cref="IOxAImage"/> to return.</param>
		///<param name="arg">User parameter.</param>
		/// <returns>Return a new instance of IOxAImage.</returns>
		[RefreshProperties(RefreshProperties.All)]
		public IOxAImage GlobalProcessing(IITCObject owner, object arg)
		{
			var arg2 = new TransformationImageUserState(TransformationImageAction.GlobalTransformation, this._AgregatImage, arg);
			if (!this.BeginOperation(SyncProgressState, ref arg2)) return null;
			try
			{
				this.StartTransformationImage(this, arg2);
				if (!arg2.IsError)
				{
					return OxAImage.CloneImage(owner, this._AgregatImage, OxLoadModeImage.ByRef);
				}
				else
				{
					return OxAImage.OxAImageError(owner, arg2.Results[0]);
				}
			}
			finally
			{
				this.EndTransformationImage(this, arg2);
			}
		}

			#region SaveAsInner (public)
		/// <summary>
		/// Save the transformation to user part
		/// </summary>
		/// <returns>Returns the status of the operation.</returns>
		/// <exception cref="OxTransformationImageThreadException">
		/// 
		/// if  don't handle the evenement and CheckThread
		/// </exception>
		/// <exception cref="OxTechnicalException">
		/// 
		/// if the file <params>fileName</params> is already existed and read only attribute. 
		/// </exception>
		/// <exception cref="OxArgumentNullException">
		/// if <params>fileName</params> parameter is <see langword="Null"/>
		/// 
		/// </exception>
		/// <exception cref="OxArgumentException">
		/// 
		/// if <params>fileName</params> is empty string
		/// </exception>
		public IResult SaveImageSource()
		{
			return SaveImageSource(this.PathFileName);
		}

		/// <summary>
		/// Save the transformation to user part
		/// </summary>
		/// <param name="pathFileName">
		///	the file name must be is full path.
		/// </param>
		/// <returns>Returns the status of the operation.</returns>
		/// <exception cref="OxTransformationImageThreadException">
		/// 
		/// if  don't handle the evenement and CheckThread
		/// </exception>
		/// <exception cref="OxTechnicalException">
		/// 
		/// if the file <params>fileName</params> is already existed and read only attribute. 
		/// </exception>
		/// <exception cref="OxArgumentNullException">
		/// if <params>fileName</params> parameter is <see langword="Null"/>
		/// 
		/// </exception>
		/// <exception cref="OxArgumentException">
		/// 
		/// if <params>fileName</params> is empty string
		/// </exception>
		public IResult SaveImageSource(string pathFileName)
		{
			CheckImageSource();
			CheckThread();
			//
			// On vérifie si l'image est en erreur
			//
			if (this.IsError)
			{
				throw new OxTechnicalException(this._AgregatImage.Result.ErrorDetails, this._AgregatImage.Result.Error);
			}
			
			//
			// on vérifie le nom de fichier
			//
			if (STRUtils.IsNullOrEmpty(pathFileName))
				throw new OxArgumentNullException(STR_FileName);

			//
			// Il ne faut pas que le fichier soit en read only
			//
			bool isReadOnly = false;
			string fileNameDest = pathFileName;
			if (FilesUtils.Exists(fileNameDest))
			{
				isReadOnly = FilesUtils.GetFileIsReadOnly(fileNameDest);

				if (isReadOnly)
				{
					FilesUtils.SetReadOnlyFile(fileNameDest, false);
				}
			}

			this.Reset();
			try
			{
				//
				// On applique le processing
				//
				globalTransformation.PathFileNameDestination = fileNameDest;
				IOxAImage nImage = this.GlobalProcessing(this);
				try
				{
					if (nImage.IsError)
					{
						return ResultServiceHelper.NewResult(nImage.Result);
					}
					//
					// on écrit l'image sur disque
					//
					// on écrit le fichier en temporaire
					//
					string temporaryFullName;
					bool isIntermediate = false;
					if (STRUtils.IdemTEXT(fileNameDest, PathFileName))
					{
						temporaryFullName = OxFileUtils.GetTempFileName() + FilesUtils.ExtractExtFileName(fileNameDest);
						isIntermediate = true;
					}
					else
					{
						temporaryFullName = fileNameDest;
					}
					var rsave = ImageSavingHelper.SaveImage(nImage.ImageSource, temporaryFullName, 1024 * 1024);// 1M
					if (!rsave.IsError && isIntermediate)
					{
						// ok, on recopie l'image final.
						nImage.Dispose(this); nImage = null;
						_AgregatImage.Dispose(this); _AgregatImage = null;

						File.Copy(temporaryFullName, fileNameDest, true);
						try
						{
							File.Delete(temporaryFullName);
						}
						catch { }

					}
					return rsave;
				}
				finally
				{
					if (nImage != null) nImage.Dispose(this);
				}
			}
			finally
			{
				if (isReadOnly)
				{
					FilesUtils.SetReadOnlyFile(fileNameDest, isReadOnly);
				}
				if (STRUtils.IdemTEXT(pathFileName, fileNameDest)) Reset(fileNameDest, true);
			}
		}
		#endregion
		#endregion// 

		#region 属性
		private string tagName = TagNameTransformationImage;
		///<summary>
		/// Gets the image source.
		///</summary>
		[Browsable(false)]
		public Image InitialImage
		{
			get
			{
				if (!InitialImageIsLoaded)
				{
					return null;
				}
				return this._AgregatInitialImage.ImageSource;
			}
		}

		///<summary>
		/// Gets the image source.
		///</summary>
		[Browsable(false)]
		public Image Source
		{
			get
			{
				if (!ImageIsLoaded)
				{
					return InitialImage;
				}
				return this._AgregatImage.ImageSource;
			}
		}

		///<summary>
		/// Gets or sets the PathFileName used to save the transformation. 
		///</summary>
		[Browsable(false)]
		public string PathFileName
		{
			get
			{
				return _AgregatImage.PathFileName;
			}
			set
			{
				CheckThread();
				if (STRUtils.IsNullOrEmpty(value))
					throw new OxArgumentNullException(STR_PathFileName);

				if (!ImageIsLoaded)
				{
					_AgregatImage = OxAImage.LoadImage(this, value);
				}
				else if (!STRUtils.IdemTEXT(value, _AgregatImage.PathFileName))
				{
					Reset(value, true);
				}
			}
		}

		/// <summary>
		/// Gets or sets an object that identifies this instance.
		/// </summary>
		[ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		public string TagName
		{
			get 
			{
				return tagName; 
			}
			set 
			{
				this.tagName = value;
				if (STRUtils.IsNullOrEmpty(tagName))
					throw new OxArgumentNullException(STR_TagName);
			}
		}

		///<summary>
		///Gets the total number of transformation modes.
		///</summary>
		[Browsable(false)]
		public int CountMode
		{
			get
			{
				return this.modes.Count;
			}
		}

		/// <summary>
		/// Gets or modifies the global transformation. 
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[ITCSRDisplayName("OxTransformationImage_GlobalTransformation", typeof(OxSRProvider))]
		[ITCSRCategory("Category_Display",typeof(OxSRProvider))]
		public OxTransformationMode GlobalTransformation
		{
			get
			{
				return globalTransformation;
			}
			set
			{
				CheckThread();
				ClassUtils.FreeAndNull(ref globalTransformation);
				globalTransformation = value;
				if(globalTransformation != null)
					Reset();
				else
					throw new OxArgumentNullException("GlobalTransformation");
			}
		}

		/// <summary>
		/// Gets the water markers applied to the image.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Editor("OxServices.Design.OxWaterMarkerListEditor,OxServices.Design", typeof(UITypeEditor))]
		[ITCSRDisplayName("OxTransformationImage_WaterMarkers", typeof(OxSRProvider))]
		[ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		public OxWaterMarkerList WaterMarkers
		{
			get
			{
				return waterMarkers;
			}
		}

		/// <summary>
		/// Gets the <see cref="OxTransformationMode"/> at specified index.
		/// </summary>
		[Browsable(false)]
		public OxTransformationMode this[int index]
		{
			get
			{
				return modes[index];
			}
		}

		/// <summary>
		/// Gets the element <see cref="OxTransformationMode"/> are contained in this instance.
		/// </summary>
		[Browsable(false)]
		public OxTransformationMode[] Modes
		{
			get
			{
				return modes.ToArray();
			}
		}

		
		/// <summary>
		/// Gets the result of the last operation executed.
		/// An Error == null if not result.
		/// </summary>
		[Browsable(false)]
		public IResult Result
		{
			get 
			{
				if (this._AgregatImage == null) return null;
				return this._AgregatImage.Result; 
			}
		}

		///<summary>
		/// Gets an indicator if the initial image source was loaded.
		///</summary>
		[Browsable(false)]
		public bool InitialImageIsLoaded
		{
			get
			{
				return this._AgregatInitialImage != null && !this._AgregatInitialImage.IsEmpty;
			}
		}

		///<summary>
		/// Gets an indicator if the image source was loaded.
		///</summary>
		[Browsable(false)]
		public bool ImageIsLoaded
		{
			get
			{
				return this._AgregatImage != null && !this._AgregatImage.IsEmpty;
			}
		}

		///<summary>
		/// Gets an indicator if the image source is in error.
		///</summary>
		[Browsable(false)]
		public bool IsError
		{
			get
			{
				return this._AgregatImage != null && this._AgregatImage.IsError;
			}
		}


		private DirectoryInfo defautlDirectoryDestination;
		///<summary>
		/// Default directory destination used for temporary file. 
		///</summary>
		[Browsable(false)]
		public DirectoryInfo DefaultDirectoryDestination 
		{ 
			get
			{
				return defautlDirectoryDestination; 
			}
			set
			{
				CheckThread();
				defautlDirectoryDestination = value; 
			}
		}

		/// <summary>
		/// Gets or user's choice of compression settings to apply when save the image.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[ITCSRDisplayName("OxTransformationImage_DefaultSaveMode", typeof(OxSRProvider))]
		[ITCSRCategory("Category_OutFormat", typeof(OxSRProvider))]
		public OxSaveModeImage DefaultSaveMode
		{
			get
			{
				return defaultSaveMode;
			}
			set
			{
				CheckThread();
				if(value == null)
					throw new OxArgumentNullException(STR_DefaultSaveMode);
				
				ClassUtils.FreeAndNull(ref defaultSaveMode);
				defaultSaveMode = value;
			}
		}

		/// <summary>
		/// Create a new instance of the save mode image specified type.
		/// </summary>
		/// <param name="saveModeImageInfo">Infos detail the save mode image to create</param>
		public OxSaveModeImage SetSaveModeImage(OxSaveModeImageInfo saveModeImageInfo)
		{
			if(saveModeImageInfo == null)
				throw new OxArgumentNullException(STR_DefaultSaveMode);
			ClassUtils.FreeAndNull(ref defaultSaveMode);
			defaultSaveMode = saveModeImageInfo.NewDrawingClass();
			return defaultSaveMode;
		}

		#endregion

		#region public events

		/// <summary>
		/// Enregistre un ou plusieurs gestionnaires d'evenement de type <see cref="DoStartTransformationImageHandler"/>.
		/// </summary>
		[Browsable(false)]
		[field: NonSerialized]
		public event DoStartTransformationImageHandler DoStart;

		/// <summary>
		/// Enregistre un ou plusieurs gestionnaires d'evenement de type <see cref="DoCompletedTransformationImageHandler"/>.
		/// </summary>
		[Browsable(false)]
		[field: NonSerialized]
		public event DoCompletedTransformationImageHandler DoCompleted;

		/// <summary>
		/// Enregistre un ou plusieurs gestionnaires d'evenement de type <see cref="DoProgressTransformationImageHandler"/>.
		/// </summary>
		[Browsable(false)]
		[field: NonSerialized]
		public event DoProgressTransformationImageHandler DoProgress;
		#endregion

		#region	Asynchrone

		/// <summary>
		/// Gets a value indicating whether the background operation is running.
		/// </summary>
		[Browsable(false)]
		public bool IsBusy
		{
			get
			{
				return backgroundWorker.IsBusy;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the background operation supports reporting progress. 
		/// </summary>
		[Browsable(false)]
		public bool WorkerReportsProgress
		{
			get
			{
				return backgroundWorker.WorkerReportsProgress;
			}
			set
			{
				CheckThread();
				backgroundWorker.WorkerReportsProgress = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the background operation supports  cancellation. 
		/// </summary>
		[Browsable(false)]
		public bool WorkerSupportsCancellation
		{
			get
			{
				return backgroundWorker.WorkerSupportsCancellation;
			}
			set
			{
				CheckThread();
				backgroundWorker.WorkerSupportsCancellation = value;
			}
		}

		/// <summary>
		/// Releases all resources used by the file source used.
		/// </summary>
		public void ReleaseSourceFile()
		{
			if (_AgregatImage != null)
			{
				_AgregatImage.Dispose(this);
				_AgregatImage = null;
			}
			if (_AgregatInitialImage != null)
			{
				_AgregatInitialImage.Dispose(this);
				_AgregatInitialImage = null;
			}
		}
		
		#region PrepareAsyncronousOperation
		/// <summary>
		/// Apply global processing
		/// </summary>
		public void GlobalProcessingAsync()
		{
			GlobalProcessingAsync(null);
		}

		/// <summary>
		/// Apply global processing 
		/// </summary>
		/// <param name="arg">User parameter.</param>
		public void GlobalProcessingAsync(object arg)
		{
			var arg2 = new TransformationImageUserState(TransformationImageAction.GlobalTransformation, this._AgregatImage, arg);
			this.BeginOperation(BackgroundWorkerProgressState, ref arg2);
			backgroundWorker.RunWorkerAsync(arg2);
		}

		/// <summary>
		/// Apply processing
		/// </summary>
		public void ProcessingAsync()
		{
			ProcessingAsync(null);
		}

		/// <summary>
		/// Apply processing 
		/// </summary>
		/// <param name="arg">User parameter.</param>
		public void ProcessingAsync(object arg)
		{
			var arg2 = new TransformationImageUserState(TransformationImageAction.TransformationProcessing, this._AgregatImage, arg);
			this.BeginOperation(BackgroundWorkerProgressState, ref arg2);
			backgroundWorker.RunWorkerAsync(arg2);
		}
		
		/// <summary>
		///Apply processing, Save xml setting and all transformation mode save 
		///</summary>
		[Obsolete("Not Implemented!", true)]
		public void SaveAllAsync()
		{
			SaveAllAsync(null);
		}
		/// <summary>
		///Apply processing, Save xml setting and all transformation mode save 
		///</summary>
		[Obsolete("Not Implemented!", true)]
		public void SaveAllAsync(object arg)
		{
			var arg2 = new TransformationImageUserState(TransformationImageAction.SaveAll, this._AgregatImage, arg);
			this.BeginOperation(BackgroundWorkerProgressState, ref arg2);
			arg2.CurrentAction = TransformationImageAction.SaveAll;
			backgroundWorker.RunWorkerAsync(arg2);
		}
			#region SaveAsAsync (public)
			/// <summary>
			/// Apply processing and Save processing with the PathFileName property for file name
			/// </summary>
			public void SaveTransformationAsync()
			{
				SaveTransformationAsync(null);
			}

			/// <summary>
			/// Apply processing and Save processing with the PathFileName property for file name
			/// </summary>
			/// <param name="argument">User parameter.</param>
			public void SaveTransformationAsync(object argument)
			{
				var arg = new TransformationImageUserState(TransformationImageAction.SaveTransformation, this._AgregatImage, argument);
				this.BeginOperation(BackgroundWorkerProgressState, ref arg);
				arg.CurrentAction = TransformationImageAction.SaveTransformation;
				backgroundWorker.RunWorkerAsync(arg);
			}
			#endregion

		#endregion

		///<summary>
		///Cancel a background operation.
		///</summary>
		public void CancelAsync()
		{
			this.cancellationPending = this.backgroundWorker.IsBusy;
		}
		
		private void SyncProgressState(TransformationImageUserState arg)
		{
			var userState = arg;
			ProgressTransformationImage(this, userState);
			if (userState.Cancel && !userState.IsError)
			{
				userState.AddResult(new ResultService(300, STR_Cancel));
			}
		}

		private void BackgroundWorkerProgressState(TransformationImageUserState arg)
		{
			var userState = arg.Copy();
			backgroundWorker.ReportProgress(0, userState);
			arg.Cancel = this.cancellationPending;
			if (arg.Cancel && !arg.IsError)
			{
				this.cancellationPending = true;
				arg.AddResult(new ResultService(300, STR_Cancel));
			}
		}

		private void EndTransformationImage(object sender, TransformationImageUserState arg)
		{
			this.progressStateHandler = null;
			try
			{
				if (DoCompleted != null)
				{
					DoCompletedEventArgs e = new DoCompletedEventArgs(arg);
					DoCompleted(this, e);
				}
			}
			catch (Exception ex)
			{
				// aggregat exception report to report error.
				throw OxErrorHelper.FindInnerException(ex);
			}
			finally
			{
				arg.Dispose();
				this.cancellationPending = false;
			}
		}

		///<summary>
		/// Called when completed the aynchronous operation background.
		///</summary>
		private void EndTransformationImage(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			var arg = (TransformationImageUserState)e.Result;
			EndTransformationImage(sender, arg);
		}

		///<summary>
		///Occurs when the background operation has started.
		///</summary>
		private void ProgressTransformationImage(object sender, TransformationImageUserState arg)
		{
			try
			{
				if (DoProgress != null)
				{
					var e = new DoProgressTransformationImageArgs(arg);
					DoProgress(this, e);
					this.cancellationPending = this.cancellationPending || arg.Cancel;
				}
			}
			catch (Exception ex)
			{
				this.cancellationPending = true;
				arg.Cancel = true;
				Exception error = OxErrorHelper.FindInnerException(ex);
				arg.Error = error;
				arg.AddResult(new ResultService(500, error.Message, error));
			}
		}

		///<summary>
		///Occurs when the background operation has been changed .
		///</summary>
		private void ProgressTransformationImage(object sender, ProgressChangedEventArgs e)
		{
			var arg = (TransformationImageUserState)e.UserState;
			try
			{
				ProgressTransformationImage(sender, arg);
			}
			finally
			{
				arg.Dispose();
			}
		}

		///<summary>
		///Run the background operation.
		///</summary>
		private void StartTransformationImage(object sender, TransformationImageUserState arg)
		{
			if (DoStart != null)
			{
				try
				{
					var e = new DoStartTransformationImageArgs(arg);
					DoStart(this, e);
					if (e.Cancel)
					{
						return;
					}
				}
				catch (Exception ex)
				{
					Exception error = OxErrorHelper.FindInnerException(ex);
					arg.Error = error;
					arg.AddResult(new ResultService(500, error.Message, error));
				}
			}
			if (arg.Error == null)
			{
				switch (arg.StartAction)
				{
					case TransformationImageAction.None:
						throw new OxTechnicalException(arg.CurrentAction.ToString());
					case TransformationImageAction.TransformationProcessing:
						InnerAppliedTransformation(arg);
						break;
					case TransformationImageAction.SaveAll:
						throw new OxNotImplementedException(STR_SaveAll);
					case TransformationImageAction.SaveTransformation:
						InnerSaveTransformation(arg);
						break;
					case TransformationImageAction.GlobalTransformation:
						InnerGlobalProcessing(arg);
						break;
				}
			}
		}

		///<summary>
		///Run the background operation.
		///</summary>
		private void StartTransformationImage(object sender, DoWorkEventArgs e)
		{
			var arg = (TransformationImageUserState)e.Argument;
			StartTransformationImage(sender, arg);
		}

		private void InnerSaveTransformation(TransformationImageUserState arg)
		{
			if (!this.isProcessing)
			{
				InnerAppliedTransformation(arg);
				if (this.cancellationPending || arg.Cancel || arg.IsError)
					return;
			}
			try
			{
				arg.CurrentAction = TransformationImageAction.SaveTransformation;
				IResult errorResult = null;
				List<OxTransformationMode> modeSaved = new List<OxTransformationMode>(modes.Count);
				foreach (var mode in modes)
				{
					bool resetAfterSave = mode.ResetAfterSave;
					arg.CurrentTransformationMode = mode;
					try
					{
						mode.ResetAfterSave = ((this.transformationImageSetting & OxTransformationImageSetting.PreserveImageAfterSaveTransformation) != OxTransformationImageSetting.PreserveImageAfterSaveTransformation);
						using (var rMode = mode.Save(this))
						{
							modeSaved.Add(mode);
							if (rMode.IsError)
							{
								if (rMode.StatusSubCode == 1002)
								{
									errorResult = new ResultService(500, 1002, String.Format(STR_ResultErrorPathFileName, arg.PathFileName, Ressources.SR.ImageSizeExceeds));
									break;
								}
								else
								{
									errorResult = new ResultService(rMode);
									break;
								}
							}
							else
							{
								this.progressStateHandler(arg);
								if (this.cancellationPending || arg.IsError)
									break;
							}
						}
					}
					finally
					{
						mode.ResetAfterSave = resetAfterSave;
					}
				}
				if (errorResult != null || this.cancellationPending)
				{
					if (errorResult == null || errorResult.IsError || this.cancellationPending)
					{
						//
						// efface les images déjà sauvegardées
						//
						foreach (var item in modeSaved)
						{
							item.DeleteImage();
						}
					}
					if (errorResult != null)
						arg.AddResult(errorResult);
				}
			}
			finally
			{
				arg.CurrentAction = TransformationImageAction.None;
				arg.CurrentTransformationMode = null;
				this.isProcessing = (this.transformationImageSetting & OxTransformationImageSetting.PreserveImageAfterSaveTransformation) == OxTransformationImageSetting.PreserveImageAfterSaveTransformation;
			}
		}

		[Obsolete("Not Implemented!", true)]
		private void InnerSaveAll(TransformationImageUserState arg)
		{
			if (!this.isProcessing)
			{
				InnerAppliedTransformation(arg);
			}
			try
			{
				arg.CurrentAction = TransformationImageAction.SaveAll;
				foreach (var mode in modes)
				{
					arg.CurrentTransformationMode = mode;
					bool resetAfterSave = mode.ResetAfterSave;
					try
					{
						mode.ResetAfterSave = ((this.transformationImageSetting & OxTransformationImageSetting.PreserveImageAfterSaveTransformation) != OxTransformationImageSetting.PreserveImageAfterSaveTransformation);
						arg.AddResult(mode.Save(this));
						this.progressStateHandler(arg);
						if (this.cancellationPending) return;
					}
					finally
					{
						mode.ResetAfterSave = resetAfterSave;
					}
				}
			}
			finally
			{
				arg.CurrentTransformationMode = null;
				arg.CurrentAction = TransformationImageAction.None;
			}
		}

		private void InnerGlobalProcessing(TransformationImageUserState args)
		{
			try
			{
				if (this.waterMarkers.Enabled)
					throw new OxNotImplementedException("waterMarkers");
				if (this.cancellationPending || args.Cancel || args.IsError)
					return;
				args.CurrentAction = TransformationImageAction.GlobalTransformation;
				if (globalTransformation != null)
				{
					using (var dest = args.CurrentAImage.ApplyTransformation(globalTransformation))
					{
						if (!dest.IsError)
						{
							this.progressStateHandler(args);
						}
						else
						{
							if (dest.StatusSubCode == 1002)
							{
								args.AddResult(new ResultService(500, 1002, string.Format(STR_ResultErrorPathFileName, args.PathFileName, dest.ErrorDetails)));
							}
							else
							{
								args.AddResult(new ResultService(dest));
							}
						}
					}
				}
			}
			finally
			{
				if (!this.cancellationPending && !args.Cancel && !args.IsError)
				{
					this.isGlobalProcessing = true;
				}
				else
				{
					this.isGlobalProcessing = false;
					args.CurrentAImage.Reload(true);
				}
				args.CurrentAction = TransformationImageAction.None;
			}
		}

		private void InnerAppliedTransformation(TransformationImageUserState arg)
		{
			if (!this.isGlobalProcessing)
			{
				InnerGlobalProcessing(arg);
				if (cancellationPending || arg.Cancel || arg.IsError) return;
			}
			arg.CurrentAction = TransformationImageAction.TransformationProcessing;
			try
			{
				foreach (var mode in modes)
				{
					arg.CurrentTransformationMode = mode;
					using (var rMode = mode.Processing(arg.CurrentAImage.ImageSource))
					{
						if (!rMode.IsError)
						{
							this.progressStateHandler(arg);
						}
						else
						{
							if (rMode.StatusSubCode == 1002)
							{
								arg.AddResult(new ResultService(500, 1002, string.Format(STR_ResultErrorPathFileName, arg.PathFileName, rMode.ErrorDetails)));
							}
							else
							{
								arg.AddResult(new ResultService(rMode));
							}
						}
					}
					if (cancellationPending) break;
					if (arg.IsError) break;
				}
				if (cancellationPending || arg.IsError)
				{
					this.Reset(_AgregatImage.PathFileName, false);
				}
				else
				{
					this.isProcessing = true;
				}
			}
			finally
			{
				arg.CurrentTransformationMode = null;
				arg.CurrentAction = TransformationImageAction.None;
			}
		}
		#endregion
		private bool CheckImageSource()
		{
			if(!ImageIsLoaded || IsError)
				return false;
			return true;
		}

		private void CheckThread()
		{
			if(backgroundWorker != null && backgroundWorker.IsBusy)
				throw new TransformationImageThreadException(STR_IsBusy);
		}

		[NonSerialized]
		private bool isProcessing = false;
		[NonSerialized]
		private bool isGlobalProcessing = false;
		[NonSerialized]
		private OxBackgroundWorker backgroundWorker;
		[NonSerialized]
		private ITCEventGParamHandler<TransformationImageUserState> progressStateHandler;
		[NonSerialized]
		private bool cancellationPending = false;
		[NonSerialized]
		private IOxAImage _AgregatImage;
		[NonSerialized]
		private IOxAImage _AgregatInitialImage;

		private List<OxTransformationMode> modes;
		private OxWaterMarkerList waterMarkers;
		private OxTransformationMode globalTransformation;
		private OxTransformationImageSetting transformationImageSetting;

		///<summary>
		/// Create a TransformationImage
		///</summary>
		public OxTransformationImage()
		{
			modes = new List<OxTransformationMode>();
			waterMarkers = new OxWaterMarkerList();
			globalTransformation = new OxCloneTransformationMode();
			InitBackgroundWorker(new StreamingContext());
			_AgregatInitialImage = null;
			_AgregatImage = null;
		}

		public OxTransformationImage Clone()
		{
			var rValue = new OxTransformationImage();
			if(rValue != null)
			{
				if (modes != null && modes.Count > 0)
				{
					rValue.modes.Clear();
					foreach (var item in this.modes)
					{
						rValue.modes.Add(item.Clone());
					}
				}
				if (defaultSaveMode != null)
				{
					rValue.DefaultSaveMode = defaultSaveMode.Clone() as OxSaveModeImage;
				}
				if (globalTransformation != null)
				{
					rValue.globalTransformation = this.GlobalTransformation.Clone();
				}
				if (this.WaterMarkers != null && this.WaterMarkers.Count > 0)
				{
					// The clone gets a copy of its own, as SaveSetting writes it, so disposing one
					// does not free the other's water markers.
					rValue.waterMarkers.Dispose();
					rValue.waterMarkers = SerializationUtils.LoadObjectBinnary<OxWaterMarkerList>(SerializationUtils.SaveObjectBinnary(this.WaterMarkers));
				}
				rValue.DefaultDirectoryDestination = this.DefaultDirectoryDestination;
				rValue.TransformationImageSetting = this.TransformationImageSetting;
			}
			return rValue;
		}
		#endregion
	}
}
