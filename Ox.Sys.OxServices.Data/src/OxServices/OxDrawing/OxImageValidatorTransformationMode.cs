using System;
using System.Drawing;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{

	/// <summary>
	/// classe mère des valideurs d'image
	/// </summary>
	[Serializable]
	
	public abstract class OxImageValidatorTransformationMode : OxObject, IOxImageValidatorTransformationMode
	{
		/// <summary>
		/// Shared single instances for each image kind; NonSerialized has no effect on static
		/// fields.
		/// </summary>
		[NonSerialized]
		private static IOxImageValidatorTransformationMode thumbnailImageValidatorTransformationMode = new OxThumbnailImageValidatorTransformationMode();

		[NonSerialized]
		private static IOxImageValidatorTransformationMode mainImageValidatorTransformationMode = new OxMainImageValidatorTransformationMode();

		[NonSerialized]
		private static IOxImageValidatorTransformationMode zoomImageValidatorTransformationMode = new OxZoomImageValidatorTransformationMode();

		[NonSerialized]
		private static IOxImageValidatorTransformationMode defaultImageValidatorTransformationMode = new OxDefaultImageValidatorTransformationMode();

		public static IOxImageValidatorTransformationMode DefaultImageValidatorTransformationMode
		{
			get { return defaultImageValidatorTransformationMode; }
		}

		public static IOxImageValidatorTransformationMode ThumbnailImageValidatorTransformationMode
		{
			get { return thumbnailImageValidatorTransformationMode; }
		}

		public static IOxImageValidatorTransformationMode MainImageValidatorTransformationMode
		{
			get { return mainImageValidatorTransformationMode; }
		}

		public static IOxImageValidatorTransformationMode ZoomImageValidatorTransformationMode
		{
			get { return zoomImageValidatorTransformationMode; }
		}

		/// <summary>
		/// <para>Retourne <see langword="true" /> si la valeur de l'ImageValidatorTransformationMode est stocké en base</para>
		/// </summary>
		public abstract bool IsPersistant { get; }

		public abstract Size DefaultSize { get; }

		public abstract Size MaxSize { get; }

		public abstract Size MinSize { get; }

		/// <summary>
		/// Permet de vérifier la valeur de la taille et lance une exception si la taille donné n'est pas convenable
		/// </summary>
		/// <param name="destinationSize"></param>
		/// <param name="strictComparison">
		/// <para><see langword="true" /> signifie que la largeur et la hauteur doivent absolument respecter les contraintes de taille</para>
		/// </param>
		/// <exception cref="OxInvalidSizeTransformationModeException">Un message d'erreur est envoyée car la taille du transformationMode n'est pas respecté</exception>
		public void ThrowExceptionValidate(Size destinationSize,bool strictComparison)
		{
			using(IResult rslt = Validate(destinationSize, strictComparison))
			{
				if(rslt.IsError)
				{
					throw new OxInvalidSizeTransformationModeException(rslt.ErrorDetails, rslt.Error);
				}
			}
		}


		/// <summary>
		/// Permet de vérifier la valeur de la taille et retourne une erreur si la taille donné n'est pas convenable
		/// </summary>
		/// <param name="strictComparison">
		/// <para><see langword="true" /> signifie que la largeur et la hauteur doivent absolument respecter les contraintes de taille</para>
		/// </param>
		public IResult Validate(Size destinationSize,bool strictComparison)
		{
			// Lenient mode fails only when both sides are out of range. Example with max
			// 1200x1200: 1500x800 passes, 1500x1300 fails.
			if(! strictComparison)
			{
				if (destinationSize.Width > MaxSize.Width)
				{
					if (destinationSize.Height > MaxSize.Height)
					{
						// Error code 500/1002 is shared by every size failure; only the message
						// tells max from min.
						return new ResultService(500, 1002, STRUtils.Format(SR.OxImageValidatorTransformationMode_MaxMessage, MinSize.Width, MaxSize.Width));
					}
				}
				if (destinationSize.Width < MinSize.Width)
				{
					if (destinationSize.Height < MinSize.Height)
					{
						return new ResultService(500, 1002, STRUtils.Format(SR.OxImageValidatorTransformationMode_MinMessage, MinSize.Width, MaxSize.Width));
					}
				}
			}
			else
			{
				// Strict mode fails as soon as one side is out of range, checking width before
				// height and max before min.
				if (destinationSize.Width > MaxSize.Width)
				{
					return new ResultService(500, 1002, STRUtils.Format(SR.OxImageValidatorTransformationMode_MaxMessage, MinSize.Height, MaxSize.Height));
				}
				if (destinationSize.Height > MaxSize.Height)
				{
					return new ResultService(500, 1002, STRUtils.Format(SR.OxImageValidatorTransformationMode_MaxMessage, MinSize.Height, MaxSize.Height));
				}
				if (destinationSize.Width < MinSize.Width)
				{
					return new ResultService(500, 1002, STRUtils.Format(SR.OxImageValidatorTransformationMode_MinMessage, MinSize.Width, MaxSize.Width));
				}
				if (destinationSize.Height < MinSize.Height)
				{
					return new ResultService(500, 1002, STRUtils.Format(SR.OxImageValidatorTransformationMode_MinMessage, MinSize.Width, MaxSize.Width));
				}
			}
			// Sizes exactly equal to a limit pass in both modes, since all checks use strict
			// comparisons.
			return ResultServiceHelper.NewResultOK();
		}
	}
}
