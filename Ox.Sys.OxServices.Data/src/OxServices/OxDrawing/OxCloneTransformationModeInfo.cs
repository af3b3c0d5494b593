/*
 * Descriptor for the clone transformation mode. It reports the same Guid and caption as
 * OxCloneTransformationMode and builds new instances through that class's internal constructor.
 */
using System;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;
namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Création d'un <see cref="OxCloneTransformationMode"/>
	/// </summary>
	internal sealed class OxCloneTransformationModeInfo : OxTransformationModeInfo
	{
		public override Guid DrawingClassId
		{
			get { return OxCloneTransformationMode.TransformationId; }
		}

		public override string Caption
		{
			get { return SR.OxCloneTransformationMode_Caption; }
		}

		public override OxTransformationMode NewDrawingClass()
		{
			return new OxCloneTransformationMode();
		}
	}
}
