using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Moteur de sauvegarde d'image
	/// </summary>
	/// <remarks>
	/// <image url="$(SolutionDir)\Documentation\Images\Sys.OxServices.OxDrawing.OxSaveModeImage.cd.png" />
	/// </remarks>
	[TypeConverter(typeof(OxRegistriesSaveModeConverter))]
	[Serializable]
	[DebuggerDisplay(@"Caption = {Caption}; ImageFormat = {ImageFormat}")]
	public abstract class OxSaveModeImage : OxDrawingClass, IOxSaveModeImage
	{
		/// <summary>
		/// Effectue la copie
		/// </summary>
		// ReSharper disable ReturnTypeCanBeEnumerable.Global
		protected abstract OxSaveModeImage DoCopy();
		// ReSharper restore ReturnTypeCanBeEnumerable.Global

		/// <summary>
		/// <para>Format de l'image de destination</para>
		/// </summary>
		[Browsable(false)]
		public abstract EnumImageHeader ImageFormat { get; }

		/// <summary>
		/// Effectue la sauvegarde de l'image
		/// </summary>
		/// <remarks>
		/// <para>Cette méthode <strong>ne doit pas retourner d'exception !!!</strong> </para>
		/// </remarks>
		protected abstract IResult DoSaveImage(Image destinationImage, string pathFileName);

		#region Members of ICloneable

		/// <summary>
		/// Returns Copy, so the clone keeps this instance's DeleteImageIfError
		/// and size limit.
		/// </summary>
		public object Clone()
		{
			return Copy();
		}

		#endregion

		#region Members of IITCloneable<IOxSaveModeImage>

		IOxSaveModeImage IITCloneable<IOxSaveModeImage>.Copy()
		{
			return Copy();
		}

		#endregion

		#region Members of IITCloneable<OxSaveModeImage>

		/// <summary>
		/// Copies the two base-class settings after DoCopy, so subclasses only need to copy their
		/// own state.
		/// </summary>
		public OxSaveModeImage Copy()
		{
			var i = DoCopy();
			i.deleteImageIfError = deleteImageIfError;
			i.sizeMax = sizeMax;
			return i;
		}

		#endregion

		private bool deleteImageIfError = true;
		/// <summary>
		/// Indique si l'image retournée doit-être détruite si un problème à été rencontré au cours de la transformation
		/// </summary>
		[Browsable(false)]
		public bool DeleteImageIfError
		{
			get { return deleteImageIfError; }
			set { deleteImageIfError = value; }
		}

		/// <summary>
		/// Stored in bytes; SizeMax exposes it in kilobytes. The default is 1024*1024 bytes, shown
		/// as 1024.
		/// </summary>
		private int sizeMax = 1024*1024;
		[Browsable(false)]
		public int SizeMaxToByte
		{
			get { return sizeMax; }
		}

		[ITCSRDisplayName("OxSaveModeImage_SizeMax", typeof(OxSRProvider))]
		[ITCSRCategory("Category_Apparence", typeof(OxSRProvider))]
		[DefaultValue(1024)]
		[TypeConverter(typeof(OxWrapValConverter))]
		public virtual int SizeMax
		{
			// Integer division: a stored 10000 bytes reads back as 9 KB, not 10.
			get
			{
				return (sizeMax/1024);
			}
			set
			{
				// Clamped to 10000..1048576 bytes. Example: 5 gives 5120, raised to 10000; 2048
				// gives 2097152, lowered to 1048576. A very large value can overflow the
				// multiplication before the check.
				sizeMax = value*1024;
				if(sizeMax < 10000 )
					sizeMax = 10000;

				if( sizeMax > (1024*1024))
				    sizeMax = (1024*1024);
				    
			}
		}

		/// <summary>
		/// Keeps the path and replaces only the extension with the one for ImageFormat.
		/// </summary>
		public virtual string NewFileName(string pathFilename)
		{
			return FilesUtils.ChangeExtention(pathFilename,ImageHelper.ExtFileImg(ImageFormat));
		}

		/// <summary>
		/// Permet de sauvegarder une image
		/// </summary>
		public IResult Save(OxTransformationMode transformationMode)
		{
			// DoSaveImage must not throw, so the error is checked through the result instead of a
			// catch.
			IResult i = DoSaveImage(transformationMode.DestinationImage, transformationMode.PathFileNameDestination);
			if(i.IsError && deleteImageIfError)
			{
				transformationMode.DeleteImage();
			}
			return i;
		}

		/// <summary>
		/// Permet de sauvegarder une image
		/// </summary>
		/// <exception cref="OxArgumentNullException">pathFileName</exception>
		/// <exception cref="OxArgumentNullException">destinationImage</exception>
		public IResult Save(Image destinationImage,string pathFileName)
		{
			if(STRUtils.IsNullOrEmpty(pathFileName))
				throw new OxArgumentNullException("pathFileName");

			if(destinationImage == null)
				throw new OxArgumentNullException("destinationImage");
			
			IResult retour = DoSaveImage(destinationImage,pathFileName);
			// The file is deleted only when it exists, so a save that failed before writing does
			// not cause a second error.
			if(retour.IsError && deleteImageIfError && FilesUtils.Exists(pathFileName))
			{
				File.Delete(pathFileName);
			}
			return retour;
		}

	}
}
