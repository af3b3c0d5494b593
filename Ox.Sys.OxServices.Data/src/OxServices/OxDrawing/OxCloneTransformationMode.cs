/*
 * Transformation mode that stands for an unchanged copy of the source image. It turns off strict
 * comparison, validation before processing, BCR, availability and compliance. It rejects any
 * change to contrast, rotation and brightness, and it throws if processing is called. Its identity
 * is a fixed Guid that its info class also reads through TransformationId. Instances are built
 * through the internal constructor, as the info class does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Clone l'image original
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	public sealed class OxCloneTransformationMode : OxTransformationMode
	{
		/// <summary>
		/// This identifier is returned by DrawingClassId and, through TransformationId, by the info
		/// class, so both report the same identity.
		/// </summary>
		private static Guid transformationId = new Guid("{BC00B9B0-A0DE-4419-8B9E-769DBFED4543}");
		internal static Guid TransformationId
		{
			get
			{
				return transformationId;
			}

		}

		protected override bool StrictComparisonForValidation()
		{
			return false;
		}

		protected override bool ValidateBeforeProcess()
		{
			return false;
		}

		protected override bool ApplyBCR()
		{
			return false;
		}

		[Browsable(false),Bindable(false)]
		public override float Contrast
		{
			get { return base.Contrast; }
			// Each setter throws OxReadOnlyPropertyException, so the inherited contrast, rotation
			// and brightness values can only be read.
			set { throw new OxReadOnlyPropertyException("Contrast");}
		}

		[Browsable(false), Bindable(false)]
		public override OxRotateFlipType RotateFlip
		{
			get { return base.RotateFlip; }
			set { throw new OxReadOnlyPropertyException("RotateFlip"); }
		}

		[Browsable(false), Bindable(false)]
		public override int Brightness
		{
			get { return base.Brightness; }
			set { throw new OxReadOnlyPropertyException("Brightness"); }
		}

		/// <summary>
		/// Permet de savoir si l'image est disponible
		/// </summary>
		protected override bool IsAvailable(Image source)
		{
			return false;
		}

		/// <summary>
		/// Force l'application 
		/// </summary>
		/// <remarks>
		/// a utiliser dans la méthode processing
		/// </remarks>
		protected override bool MakeCompliant(Image source)
		{
			return false;
		}

		protected override IOxAImage DoProcessing(IOxAImage aImage)
		{
			// Any call to processing fails with an OxFunctionalServiceException instead of
			// producing an image.
			throw new OxFunctionalServiceException("Processing unauthorised");
		}

		public override string Caption
		{
			get { return SR.OxCloneTransformationMode_Caption; }
		}

		public override Guid DrawingClassId
		{
			get
			{
				return transformationId;
			}
		}

		internal OxCloneTransformationMode()
		{
		}
	}
}
