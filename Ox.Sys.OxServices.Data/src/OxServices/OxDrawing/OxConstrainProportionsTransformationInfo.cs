/*
 * Descriptor for the constrain-proportions transformation. It supplies that mode's Guid and a
 * localized caption, and it returns a new OxConstrainProportionsTransformation on each call to
 * NewDrawingClass.
 */
using System;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	internal sealed class OxConstrainProportionsTransformationInfo : OxTransformationModeInfo
	{
		public override Guid DrawingClassId
		{
			get { return OxConstrainProportionsTransformation.TransformationGuid; }
		}

		public override string Caption
		{
			get { return SR.OxConstrainProportionsTransformation_Caption; }
		}

		public override OxTransformationMode NewDrawingClass()
		{
			return new OxConstrainProportionsTransformation();
		}
	}
}
