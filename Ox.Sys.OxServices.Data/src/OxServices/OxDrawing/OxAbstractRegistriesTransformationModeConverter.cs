/*
 * Base type converter for transformation modes. It offers the shared list of supported modes and
 * ignores the property being edited.
 */
using System.ComponentModel;

namespace Ox.Sys.OxServices.OxDrawing
{
	public abstract class OxAbstractRegistriesTransformationModeConverter : OxDrawingConverter<OxTransformationModeInfo, OxTransformationMode>
	{
		#region Constructor
		protected internal OxAbstractRegistriesTransformationModeConverter()
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Retourne la liste des valeurs à afficher
		/// </summary>
		protected internal override IOxDrawingClassInfo<OxTransformationMode>[] GetValues(ITypeDescriptorContext context)
		{
			// The context is never read, so every property sees the same full list.
			return OxTransformationImage.TranformationModeSupported;
		}
		#endregion
	}
}
