/*
 * Applies an image transformation to a source Image and keeps the outcome in one private IOxAImage
 * that this object owns. The outcome can then be saved through an OxSaveModeImage or handed out
 * with ExtractData. Processing runs the subclass's DoProcessing step, wrapped by optional
 * brightness/contrast adjustment before it and rotate/flip after it, unless nothing would change,
 * in which case the source is wrapped by reference. The Save overloads build the destination path,
 * either from the "#FILENAME##SUFFIX##EXT#" pattern held in stringFormat or from the existing
 * destination name, and pass it through the save mode's NewFileName. Save() needs Processing to
 * have run first, while the other two overloads call it when nothing is held.
 * ApplyAndSaveTransformation overwrites a file in place and then restores both the
 * transformation's settings and the file's read-only flag.
 */
using System;
using Ox.Sys.Helper;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.ComposantModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System.Drawing;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Interfaces;
using System.Runtime.Serialization;
using Z = Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxDrawing
{
	[Serializable, DebuggerDisplay("Caption = {Caption}; IdentifFileName = {IdentifFileName}; ReadOnlyBCR ={ReadOnlyBCR}"), TypeConverter(typeof (OxRegistriesTransformationModeConverter)), DefaultProperty("RotateFlip")]
	public abstract class OxTransformationMode : OxDrawingClass
	{
		/// <summary>
		/// Not serialized, so a deserialized instance starts with no destination and the Save
		/// overloads report it as not defined until it is set again.
		/// </summary>
		[NonSerialized]
		private string pathFileNameDestination;
		private OxSaveModeImage saveMode;
		private OxRotateFlipType rotateFlip;
		/// <summary>
		/// The current result, disposed with this object as owner by Reset and ExtractData; a
		/// non-null value means Processing has run and its output is still held.
		/// </summary>
		[NonSerialized]
		private IOxAImage _ResultAImage;
		/// <summary>
		/// Placeholder names that InitStringFormat registers, and that BuildPathFileName fills, in
		/// the FormatOutFileName pattern.
		/// </summary>
		public const string ParamName_FILENAME = "FILENAME";
		public const string ParamName_Suffix = "SUFFIX";
		public const string ParamName_EXT = "EXT";
		public const string FormatOutFileName = "#FILENAME##SUFFIX##EXT#";
		private const string STR_PathFileName = "pathFileName";
		private const string STR_Transformation = "transformation";
		private const string STR_IdentifFileName = "IdentifFileName";
		private const string STR_Source = "source";
		private const string STR_Image = "image";
		private const string STR_SaveModeNotDefined = "SaveMode not defined : ";
		private const string STR_PathFileNameDestinationNotDefined = "pathFileNameDestination not defined : ";
		private const string STR_FileNameError = "{0} {1}";
		private System.IO.DirectoryInfo directoryDestination;
		private string identifFileName;
		private bool resetAfterSave;
		private int brightness;
		private float contrast;
		[NonSerialized]
		private IOxImageValidatorTransformationMode imageValidatorTransformationMode;
		[NonSerialized]
		private ITCStringFormat stringFormat;
		private string suffix;

		#region Static params

		/// <summary>
		/// Created once for the type and shared by every instance; the public static getters below
		/// only return these objects.
		/// </summary>
		private static OxTransformationModeInfo fixedSizeTransformationInfo = new OxFixedSizeTransformationInfo();
		private static OxTransformationModeInfo scaleByPercentTransformationInfo = new OxScaleByPercentTransformationInfo();
		private static OxTransformationModeInfo zoomInOutTransformationModeInfo = new OxZoomInOutTransformationInfo();
		private static OxTransformationModeInfo cloneTransformationModeInfo = new OxCloneTransformationModeInfo();
		private static OxTransformationModeInfo scaleByReducPercentTransformationInfo = new OxScaleByReducPercentTransformationInfo();
		private static OxTransformationModeInfo relativePositionCropTransformationInfo = new OxRelativePositionCropTransformationInfo();
		private static OxTransformationModeInfo cropTransformationInfo = new OxCropTransformationInfo();
		private static OxTransformationModeInfo rotateContrastBrightnessInfo = new OxRotateContrastBrightnessInfo();
		private static OxTransformationModeInfo constrainProportionsTransformationInfo = new OxConstrainProportionsTransformationInfo();

		public static OxTransformationModeInfo ConstrainProportionsTransformationInfo
		{
			get
			{
				return OxTransformationMode.constrainProportionsTransformationInfo;
			}
		}

		public static OxTransformationModeInfo FixedSizeTransformationInfo
		{
			get
			{
				return OxTransformationMode.fixedSizeTransformationInfo;
			}
		}

		public static OxTransformationModeInfo ScaleByPercentTransformationInfo
		{
			get
			{
				return OxTransformationMode.scaleByPercentTransformationInfo;
			}
		}

		public static OxTransformationModeInfo ZoomInOutTransformationModeInfo
		{
			get
			{
				return OxTransformationMode.zoomInOutTransformationModeInfo;
			}
		}

		public static OxTransformationModeInfo CloneTransformationModeInfo
		{
			get
			{
				return OxTransformationMode.cloneTransformationModeInfo;
			}
		}

		public static OxTransformationModeInfo ScaleByReducPercentTransformationInfo
		{
			get
			{
				return OxTransformationMode.scaleByReducPercentTransformationInfo;
			}
		}

		public static OxTransformationModeInfo RelativePositionCropTransformationInfo
		{
			get
			{
				return OxTransformationMode.relativePositionCropTransformationInfo;
			}
		}

		public static OxTransformationModeInfo CropTransformationInfo
		{
			get
			{
				return OxTransformationMode.cropTransformationInfo;
			}
		}

		public static OxTransformationModeInfo RotateContrastBrightnessInfo
		{
			get
			{
				return OxTransformationMode.rotateContrastBrightnessInfo;
			}
		}

		#endregion

		#region Suffix

		[Browsable(false)]
		public string Suffix
		{
			get
			{
				return this.suffix;
			}
			set
			{
				this.suffix = value;
				// Pushes the new suffix into the format at once; BuildPathFileName sets it again
				// before formatting anyway.
				this.stringFormat.SetValue(OxTransformationMode.ParamName_Suffix, this.suffix);
			}
		}

		private void InitStringFormat()
		{
			// Registers the three placeholders against the output file name pattern; each value is
			// filled later through SetValue.
			this.stringFormat = new ITCStringFormat();
			ITCParamFormat iTCParamFormatName = new ITCParamFormat(OxTransformationMode.ParamName_FILENAME);
			ITCParamFormat iTCSuffix = new ITCParamFormat(OxTransformationMode.ParamName_Suffix);
			ITCParamFormat iTCExt = new ITCParamFormat(OxTransformationMode.ParamName_EXT);
			this.stringFormat.Format = OxTransformationMode.FormatOutFileName;
			this.stringFormat.Add(iTCParamFormatName);
			this.stringFormat.Add(iTCSuffix);
			this.stringFormat.Add(iTCExt);
			// Seeds the suffix parameter from the field, so after deserialization the restored
			// suffix is carried into the rebuilt format.
			iTCSuffix.ParamValue = this.suffix;
		}

		#endregion

		#region Brightness - Contrast - RotateFlip

		[ITCSRCategory("Category_Apparence", typeof(OxSRProvider)), RefreshProperties(RefreshProperties.All), TypeConverter(typeof (OxWrapValConverter)), DefaultValue(0), ITCSRDisplayName("OxTransformationMode_Brightness", typeof (OxSRProvider)), Bindable(true)]
		public virtual int Brightness
		{
			get
			{
				return this.brightness;
			}
			set
			{
				// Clamped to the range -100..100, for example 150 becomes 100 and -250 becomes
				// -100.
				this.brightness = value;
				if (this.brightness > 100)
				{
					this.brightness = 100;
				}
				if (this.brightness < -100)
				{
					this.brightness = -100;
				}
			}
		}
		[ITCSRCategory("Category_Apparence", typeof(OxSRProvider)), RefreshProperties(RefreshProperties.All), TypeConverter(typeof (OxWrapValConverter)), DefaultValue(0), ITCSRDisplayName("OxTransformationMode_Contrast", typeof (OxSRProvider)), Bindable(true)]
		public virtual float Contrast
		{
			get
			{
				return this.contrast;
			}
			set
			{
				// Clamped to -100..100 in the same way as Brightness.
				this.contrast = value;
				if (this.contrast > 100f)
				{
					this.contrast = 100f;
				}
				if (this.contrast < -100f)
				{
					this.contrast = -100f;
				}
			}
		}
		[ITCSRCategory("Category_Apparence", typeof(OxSRProvider)), DefaultValue(RotateFlipType.RotateNoneFlipNone), ITCSRDisplayName("OxTransformationMode_RotateFlip", typeof(OxSRProvider)), Bindable(true)]
		public virtual OxRotateFlipType RotateFlip
		{
			get
			{
				return this.rotateFlip;
			}
			set
			{
				// Stored without checks; Processing casts it to System.Drawing.RotateFlipType, so
				// its numeric value is what gets applied.
				this.rotateFlip = value;
			}
		}

		#endregion
		[Browsable(false)]
		public bool CanExtractImage
		{
			get
			{
				// False before Processing and after Reset or ExtractData, because the held result
				// is then null.
				return this._ResultAImage != null && this._ResultAImage.CanExtractImageByOwner(this);
			}
		}
		[Browsable(false)]
		public IOxImageValidatorTransformationMode ImageValidatorTransformationMode
		{
			get
			{
				return this.imageValidatorTransformationMode;
			}
			set
			{
				// Assigning the same instance again does nothing; otherwise the old validator is
				// freed unless persistent, and ResetValue lets the subclass react to the new one,
				// which may be null.
				if (!object.ReferenceEquals(this.imageValidatorTransformationMode, value))
				{
					if (this.imageValidatorTransformationMode != null && !this.imageValidatorTransformationMode.IsPersistant)
					{
						ClassUtils.FreeAndNull<IOxImageValidatorTransformationMode>(ref this.imageValidatorTransformationMode);
					}
					this.imageValidatorTransformationMode = value;
					this.ResetValue(this.imageValidatorTransformationMode);
				}
			}
		}
		[Browsable(false)]
		public bool ReadOnlyBCR
		{
			get
			{
				// Only mirrors ApplyBCR, which the base class returns as true.
				return this.ApplyBCR();
			}
		}
		[Browsable(false)]
		public bool ResetAfterSave
		{
			get
			{
				return this.resetAfterSave;
			}
			set
			{
				this.resetAfterSave = value;
			}
		}
		[Browsable(false)]
		public DirectoryInfo DirectoryDestination
		{
			get
			{
				return this.directoryDestination;
			}
			set
			{
				this.directoryDestination = value;
			}
		}
		[Browsable(false)]
		public string IdentifFileName
		{
			get
			{
				return this.identifFileName;
			}
			set
			{
				// Rejects null or empty names; the constructor writes the field directly and so
				// skips this check.
				if (STRUtils.IsNullOrEmpty(value))
				{
					throw new OxArgumentNullException("IdentifFileName");
				}
				this.identifFileName = value;
			}
		}
		[Browsable(false)]
		public string PathFileNameDestination
		{
			get
			{
				return this.pathFileNameDestination;
			}
			set
			{
				this.pathFileNameDestination = value;
			}
		}
		[Browsable(false)]
		public Image DestinationImage
		{
			get
			{
				// Null until Processing has stored a result.
				return (this._ResultAImage != null) ? this._ResultAImage.ImageSource : null;
			}
		}

		[Browsable(false)]
		public OxSaveModeImage SaveMode
		{
			get
			{
				return this.saveMode;
			}
			set
			{
				// The previous save mode is freed first, so this object owns whatever is assigned;
				// assigning null frees the current one, which ApplyAndSaveTransformation relies
				// on.
				ClassUtils.FreeAndNull<OxSaveModeImage>(ref this.saveMode);
				this.saveMode = value;
			}
		}

		[Browsable(false)]
		public bool BCRIsChanged
		{
			get
			{
				// Any non-zero brightness or contrast counts as a change.
				return this.brightness != 0 || this.contrast != 0f;
			}
		}
		[Browsable(false)]
		public bool RotateFlipIsChanged
		{
			get
			{
				return this.rotateFlip != OxRotateFlipType.RotateNoneFlipNone;
			}
		}
		/// <summary>
		/// Passed to the validator as its strict-comparison flag in CheckSize and DoValidate.
		/// </summary>
		protected abstract bool StrictComparisonForValidation();
		protected virtual void ResetValue(IOxImageValidatorTransformationMode validator)
		{
		}
		/// <summary>
		/// Throws when the subclass does not support validation before processing; only a failure
		/// inside the validator is wrapped, after ResetValue has run, into
		/// OxInvalidSizeTransformationModeException.
		/// </summary>
		protected void CheckSize(Size size)
		{
			if (!this.ValidateBeforeProcess())
			{
				throw new OxTechnicalException("ValidateBeforeProcess not supported : " + base.GetType().FullName);
			}
			try
			{

				if (this.imageValidatorTransformationMode != null)
				{
					this.imageValidatorTransformationMode.ThrowExceptionValidate(size, this.StrictComparisonForValidation());
				}
			}
			catch (Exception e)
			{
				this.ResetValue(this.imageValidatorTransformationMode);
				throw new OxInvalidSizeTransformationModeException(e.Message, e);
			}
		}
		/// <summary>
		/// Non-throwing counterpart of CheckSize; with no validator the size is accepted.
		/// </summary>
		protected IResult DoValidate(System.Drawing.Size size)
		{
			IResult result;

			if (this.imageValidatorTransformationMode != null)
			{
				result = this.imageValidatorTransformationMode.Validate(size, this.StrictComparisonForValidation());
			}
			else
			{
				result = Z.ResultServiceHelper.NewResultOK();
			}
			return result;
		}
		protected override void ExpliciteDispose()
		{
			try
			{
				// Drops the held result before the validator; base disposal runs in the finally
				// even if freeing fails.
				this.Reset();
				if (this.imageValidatorTransformationMode != null && !this.imageValidatorTransformationMode.IsPersistant)
				{
					ClassUtils.FreeAndNull<IOxImageValidatorTransformationMode>(ref this.imageValidatorTransformationMode);
				}
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		protected abstract bool ValidateBeforeProcess();
		/// <summary>
		/// Subclasses returning false skip both the brightness/contrast step and the rotate/flip
		/// step in Processing.
		/// </summary>
		protected virtual bool ApplyBCR()
		{
			return true;
		}
		/// <summary>
		/// True makes DoMakeCompliant copy the source into a new bitmap, false wraps it by
		/// reference.
		/// </summary>
		protected virtual bool MakeCompliant(Image source)
		{
			return true;
		}
		protected abstract bool IsAvailable(Image source);
		/// <summary>
		/// Safe to call repeatedly; it only acts while a result is held.
		/// </summary>
		public void Reset()
		{
			if (this._ResultAImage != null)
			{
				this._ResultAImage.Dispose(this);
				this._ResultAImage = null;
			}
		}
		protected abstract IOxAImage DoProcessing(IOxAImage aImage);
		private Image Adjustments(Image source)
		{
			return ImageResizeHelper.Adjustments(source, this.brightness, this.contrast);
		}
		/// <summary>
		/// When this is false, Processing does no pixel work and wraps the source unchanged.
		/// </summary>
		private bool IsValueChange(Image source)
		{
			return this.BCRIsChanged || this.RotateFlipIsChanged || this.IsAvailable(source);
		}
		private IOxAImage DoMakeCompliant(Image source)
		{
			if (this.MakeCompliant(source))
			{
				return OxAImage.CloneImageOwnerLess(this, source, OxTypeImageClonning.NewBitmap);
			}
			return OxAImage.CloneImageOwnerLess(this, source, OxTypeImageClonning.ByRef);
		}
		public IResult Processing(Image source)
		{
			if (source == null)
			{
				throw new OxArgumentNullException("source");
			}
			IResult result;
			// Unchanged case: the size is validated and, on error, an error image is stored, so a
			// result is still held and the error result is returned.
			if (!this.IsValueChange(source))
			{
				using (IResult _IResult = this.DoValidate(source.Size))
				{
					if (_IResult.IsError)
					{
						this._ResultAImage = OxAImage.OxAImageError(this, _IResult);
						result = Z.ResultServiceHelper.NewResult(_IResult);
						return result;
					}
				}
				// Wrapped by reference with no copy, so the held result shares the caller's Image.
				this._ResultAImage = OxAImage.CloneImageOwnerLess(this, source, OxTypeImageClonning.ByRef);
				result = Z.ResultServiceHelper.NewResultOK();
				return result;
			}
			// Working image that the adjustments and DoProcessing operate on.
			IOxAImage aImage = this.DoMakeCompliant(source);
			try
			{
				if (this.ApplyBCR())
				{
					if (this.BCRIsChanged)
					{
						// Brightness and contrast are applied before DoProcessing, so the subclass
						// receives the adjusted pixels.
						aImage.ApplyTransformation(new HighTrustTransformationHandler(Adjustments));
					}
					this._ResultAImage = this.DoProcessing(aImage);
					if (!this._ResultAImage.IsError && this.RotateFlipIsChanged)
					{
						// Rotate/flip is applied in place to the processed result, and only when
						// processing did not fail.
						this._ResultAImage.ImageSource.RotateFlip((System.Drawing.RotateFlipType)this.rotateFlip);
					}
				}
				else
				{
					this._ResultAImage = this.DoProcessing(aImage);
				}
				if (this._ResultAImage.IsError)
				{
					// A failed result is still stored in _ResultAImage; only the returned IResult
					// carries the error.
					result = Z.ResultServiceHelper.NewResult(this._ResultAImage.Result);
				}
				else
				{
					result = Z.ResultServiceHelper.NewResultOK();
				}
				return result;
			}
			finally
			{
				// DoProcessing may return the very image it was given; disposing it then would
				// destroy the stored result, so only a separate working image is disposed.
				if (!object.ReferenceEquals(this._ResultAImage, aImage))
				{
					aImage.Dispose(this);
				}
			}
		}
		public IResult Save()
		{
			IResult result;
			// A missing save mode is reported as an error result, while a missing Processing call
			// throws.
			if (this.saveMode == null)
			{
				result = Z.ResultServiceHelper.NewError(new string[] { string.Format("{0} {1}", "SaveMode not defined : ", this.Caption) });
			}
			else
			{
				if (this._ResultAImage == null)
				{
					throw new OxTechnicalException("Processing not call");
				}
				if (STRUtils.IsNullOrEmpty(this.pathFileNameDestination))
				{
					result = Z.ResultServiceHelper.NewError(new string[]
					{
						string.Format("{0} {1}", "pathFileNameDestination not defined : ", this.Caption)
					});
					return result;
				}
				string b = FilesUtils.ExtractDirFileName(this.pathFileNameDestination);
				string ext = FilesUtils.ExtractExtFileName(this.pathFileNameDestination);
				this.pathFileNameDestination = FilesUtils.ExtractFileNameSansExt(this.pathFileNameDestination);
				// The directory, base name and extension are recombined and passed through
				// NewFileName, and the returned name overwrites pathFileNameDestination, so a
				// later Save starts from that name.
				this.pathFileNameDestination = this.saveMode.NewFileName(DirUtils.CompleteDirName(b) + this.pathFileNameDestination + ext);
				try
				{
					result = this.saveMode.Save(this);
				}
				finally
				{
					// Runs even if the save throws, so with ResetAfterSave the held result is
					// always dropped.
					if (this.resetAfterSave)
					{
						this.Reset();
					}
				}
			}
			return result;
		}
		public IResult Save(Image source)
		{
			if (source == null)
			{
				throw new OxArgumentNullException("image");
			}
			IResult result;
			if (this.saveMode == null)
			{
				result = Z.ResultServiceHelper.NewError(new string[] { string.Format("{0} {1}", "SaveMode not defined : ", this.Caption) });
			}
			else
			{
				if (this._ResultAImage == null)
				{
					// Processing runs only when no result is held; its IResult is not inspected
					// here, so the save mode receives whatever result image was stored.
					this.Processing(source);
				}
				if (STRUtils.IsNullOrEmpty(this.pathFileNameDestination))
				{
					result = Z.ResultServiceHelper.NewError(new string[]
					{
						string.Format("{0} {1}", "pathFileNameDestination not defined : ", this.Caption)
					});
					return result;
				}
				string b = FilesUtils.ExtractDirFileName(this.pathFileNameDestination);
				string ext = FilesUtils.ExtractExtFileName(this.pathFileNameDestination);
				this.pathFileNameDestination = FilesUtils.ExtractFileNameSansExt(this.pathFileNameDestination);
				this.pathFileNameDestination = this.saveMode.NewFileName(DirUtils.CompleteDirName(b) + this.pathFileNameDestination + ext);
				try
				{
					result = this.saveMode.Save(this);
				}
				finally
				{
					if (this.resetAfterSave)
					{
						this.Reset();
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Uses imageInfos.DefaultSaveMode when no save mode is set, and always rebuilds the
		/// destination path through BuildPathFileName.
		/// </summary>
		public IResult Save(OxTransformationImage imageInfos)
		{
			OxSaveModeImage iTCSaveMode;
			if (this.saveMode == null)
			{
				iTCSaveMode = imageInfos.DefaultSaveMode;
			}
			else
			{
				iTCSaveMode = this.saveMode;
			}
			if (this._ResultAImage == null)
			{
				this.Processing(imageInfos.Source);
			}
			this.BuildPathFileName(imageInfos, iTCSaveMode);
			IResult result;
			// Only null is tested; BuildPathFileName leaves the path untouched when both the
			// suffix and the existing path are empty.
			if (this.pathFileNameDestination == null)
			{
				result = Z.ResultServiceHelper.NewError(new string[] { OxTransformationMode.STR_PathFileNameDestinationNotDefined + this.Caption });
			}
			else
			{
				try
				{
					result = iTCSaveMode.Save(this);
				}
				finally
				{
					if (this.resetAfterSave)
					{
						this.Reset();
					}
				}
			}
			return result;
		}
		public void DeleteImage()
		{
			if (!STRUtils.IsNullOrEmpty(this.pathFileNameDestination) && FilesUtils.Exists(this.pathFileNameDestination))
			{
				File.Delete(this.pathFileNameDestination);
				this.Reset();
			}
		}
		/// <summary>
		/// Chooses the output directory in this order: DirectoryDestination, then
		/// imageInfos.DefaultDirectoryDestination, then the source file's own directory, and
		/// creates it when missing.
		/// </summary>
		private void BuildPathFileName(OxTransformationImage imageInfos, OxSaveModeImage saveMode)
		{
			if (!STRUtils.IsNullOrEmpty(this.suffix))
			{
				string str;
				string fName = imageInfos.PathFileName;
				if (this.directoryDestination != null)
				{
					str = this.directoryDestination.FullName;
				}
				else if (imageInfos.DefaultDirectoryDestination != null)
				{
					str = imageInfos.DefaultDirectoryDestination.FullName;
				}
				else
				{
					str = FilesUtils.ExtractDirFileName(imageInfos.PathFileName);
				}
				// With a suffix, the base name comes from the source file, and the name, suffix
				// and extension are set into the stringFormat pattern.
				this.pathFileNameDestination = FilesUtils.ExtractFileNameSansExt(fName);
				string ext = FilesUtils.ExtractExtFileName(imageInfos.PathFileName);
				this.stringFormat.SetValue(OxTransformationMode.ParamName_FILENAME, this.pathFileNameDestination);
				this.stringFormat.SetValue(OxTransformationMode.ParamName_EXT, ext);
				this.stringFormat.SetValue(OxTransformationMode.ParamName_Suffix, this.suffix);
				if (!DirUtils.Exists(str))
				{
					DirUtils.CreateDirectory(str);
				}
				this.pathFileNameDestination = saveMode.NewFileName(DirUtils.CompleteDirName(str) + this.stringFormat.DoFormat());
			}
			else
			{
				if (!STRUtils.IsNullOrEmpty(this.pathFileNameDestination))
				{
					string str2;
					if (this.directoryDestination != null)
					{
						str2 = this.directoryDestination.FullName;
					}
					else if (imageInfos.DefaultDirectoryDestination != null)
					{
						str2 = imageInfos.DefaultDirectoryDestination.FullName;
					}
					else
					{
						str2 = FilesUtils.ExtractDirFileName(imageInfos.PathFileName);
					}
					// Without a suffix, the existing destination keeps its base name but takes the
					// source file's extension and the chosen directory.
					this.pathFileNameDestination = FilesUtils.ExtractFileNameSansExt(this.pathFileNameDestination);
					string ext = FilesUtils.ExtractExtFileName(imageInfos.PathFileName);
					if (!DirUtils.Exists(str2))
					{
						DirUtils.CreateDirectory(str2);
					}
					this.pathFileNameDestination = saveMode.NewFileName(DirUtils.CompleteDirName(str2) + this.pathFileNameDestination + ext);
				}
			}
		}
		/// <summary>
		/// Requires a held result, meaning Processing was called and not yet reset; the image is
		/// extracted for this object when it owns it, otherwise for ownerImage.
		/// </summary>
		public System.Drawing.Image ExtractData(IITCObject ownerImage)
		{
			Image result;
			try
			{
				if (this._ResultAImage.IsOwnerImage(this))
				{
					result = this._ResultAImage.ExtractImage(this);
				}
				else
				{
					result = this._ResultAImage.ExtractImage(ownerImage);
				}
			}
			finally
			{
				// The held result is always released afterwards, so CanExtractImage turns false
				// and a second call finds nothing held.
				this._ResultAImage.Dispose(this);
				this._ResultAImage = null;
			}
			return result;
		}

		protected internal OxTransformationMode()
		{
			// The string format is built here so that the Suffix setter can be used immediately
			// after construction.
			this.identifFileName = this.Caption;
			this.InitStringFormat();
		}
		public OxTransformationMode Clone()
		{
			// The shallow copy shares the validator, the string format and the directory with the
			// original.
			OxTransformationMode result = base.MemberwiseClone() as OxTransformationMode;
			if (this.saveMode != null)
			{
				// The save mode is cloned, because the SaveMode setter frees the old instance and
				// a shared one would be freed out from under the other copy.
				result.saveMode = (this.saveMode.Clone() as OxSaveModeImage);
			}
			result.directoryDestination = this.directoryDestination;
			// Cleared so that the clone never disposes the original's result.
			result._ResultAImage = null;
			return result;
		}
		public static IResult ApplyAndSaveTransformation(string pathFileName, OxTransformationMode transformation)
		{
			if (STRUtils.IsNullOrEmpty(pathFileName))
			{
				throw new OxArgumentNullException(OxTransformationMode.STR_PathFileName);
			}
			if (transformation == null)
			{
				throw new OxArgumentNullException(OxTransformationMode.STR_Transformation);
			}
			bool wasReadOnly = false;
			// A read-only file has its flag cleared so that the save can overwrite it; the flag is
			// put back in the finally.
			if (FilesUtils.Exists(pathFileName))
			{
				wasReadOnly = FilesUtils.GetFileIsReadOnly(pathFileName);
				if (wasReadOnly)
				{
					FilesUtils.SetReadOnlyFile(pathFileName, false);
				}
			}
			ITCObject owner = new ITCObject();
			// If loading fails, the read-only attribute cleared above is restored here, since the
			// finally block below is not entered on this path.
			IOxAImage aImage = OxAImage.LoadImage(owner, pathFileName);
			if (aImage.IsError)
			{
				IResult loadResult = Z.ResultServiceHelper.NewResult(aImage.Result);
				if (wasReadOnly)
				{
					FilesUtils.SetReadOnlyFile(pathFileName, wasReadOnly);
				}
				aImage.Dispose(owner);
				ClassUtils.FreeAndNull<ITCObject>(ref owner);
				return loadResult;
			}
			// These settings are changed for this run and restored in the finally.
			string oldPathFileNameDestination = transformation.PathFileNameDestination;
			bool oldResetAfterSave = transformation.ResetAfterSave;
			bool saveModeCreated = false;
			bool oldDeleteImageIfError = false;
			try
			{
				transformation.Reset();
				// Makes the held result drop right after Save, and the destination is the loaded
				// file itself.
				transformation.ResetAfterSave = true;
				transformation.PathFileNameDestination = pathFileName;
				if (transformation.SaveMode == null)
				{
					saveModeCreated = true;
					transformation.SaveMode = OxTransformationImage.DefaultSaveModeImageInfo.NewDrawingClass();
					// DeleteImageIfError is turned off for this run, on a created save mode or on
					// the existing one, whose value is restored in the finally.
					transformation.SaveMode.DeleteImageIfError = false;
				}
				else
				{
					oldDeleteImageIfError = transformation.SaveMode.DeleteImageIfError;
					transformation.SaveMode.DeleteImageIfError = false;
				}
				// When nothing would change, the file is left as it is and success is returned.
				if (transformation.IsValueChange(aImage.ImageSource))
				{
					using (IResult processResult = transformation.Processing(aImage.ImageSource))
					{
						if (!processResult.IsError)
						{
							// The loaded image is disposed before Save writes to the same path,
							// and set to null so the finally does not dispose it again.
							aImage.Dispose(owner);
							aImage = null;
							return transformation.Save();
						}
						return Z.ResultServiceHelper.NewResult(processResult);
					}
				}
				return Z.ResultServiceHelper.NewResultOK();
			}
			finally
			{
				if (saveModeCreated)
				{
					// Setting null frees the temporary save mode through the SaveMode setter.
					transformation.SaveMode = null;
				}
				else
				{
					transformation.SaveMode.DeleteImageIfError = oldDeleteImageIfError;
				}
				// Restored through the field, bypassing the property.
				transformation.pathFileNameDestination = oldPathFileNameDestination;
				transformation.ResetAfterSave = oldResetAfterSave;
				if (wasReadOnly)
				{
					FilesUtils.SetReadOnlyFile(pathFileName, wasReadOnly);
				}
				if (aImage != null)
				{
					aImage.Dispose(owner);
					aImage = null;
				}
				ClassUtils.FreeAndNull<ITCObject>(ref owner);
			}
		}
		/// <summary>
		/// Runs after the serialized fields are restored, rebuilding the non-serialized
		/// stringFormat with the restored suffix.
		/// </summary>
		[OnDeserialized]
		private void InitBackgroundWorker(StreamingContext context)
		{
			this.InitStringFormat();
		}
	}
}
