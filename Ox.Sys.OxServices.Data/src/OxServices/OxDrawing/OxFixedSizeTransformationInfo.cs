using System;
using Ox.Sys.OxServices.Ressources;
namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Informations générales sur le <see cref="OxTransformationMode"/>
	/// </summary>
	/// <remarks>
	/// <para> Permet de crééer le <see cref="OxTransformationMode"/> liée à cette informations</para>
	/// </remarks>
	internal sealed class OxFixedSizeTransformationInfo : OxTransformationModeInfo
	{
		#region Properties (2) 

		public override string Caption
		{
			get { return SR.OxFixedSizeTransformation_Caption; }
		}

		/// <summary>
		/// Reuses the fixed-size transformation's id, so the info and the object it builds stay
		/// matched.
		/// </summary>
		public override Guid DrawingClassId
		{
			get { return OxFixedSizeTransformation.TransformationGuid; }
		}

		#endregion Properties 

		#region Methods (1) 

		public override OxTransformationMode NewDrawingClass()
		{
			return new OxFixedSizeTransformation();
		}

		#endregion Methods 
	}
}
