/*
 * Performs the value conversions the Excel connector needs when filling entity members. A string
 * can become a DateTime member, and a double can become any member type other than double;
 * DateTime values are read as OLE Automation date serials. CanConvertTo returns true for exactly
 * the pairs that ConvertTo handles without throwing, so callers are expected to ask it first.
 * Every other source type makes ConvertTo throw OxTechnicalException, and column mappings are
 * never converted.
 */
using System;
using Ox.Sys.ModelException;
using OxConnectorEntity;
using OxConnectorEntity.Rules;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// Convertisseur de données pour le connecteur Excel.
	/// </summary>
	[Serializable]
	internal sealed class ExcelConnectorDataConverter : AbstractConnectorDataConverter
	{
		#region ExcelConnectorDataConverter

		#region Le membre

		/// <summary>
		/// Retourne si le convertisseur peut convertir pour le membre, la valeur.
		/// </summary>
		/// <param name="contextCall">Le contexte de l'appelant.</param>
		/// <param name="mapMemberEntity">L'entité de mapping pour le membre.</param>
		/// <param name="value">Valeur en entrée.</param>
		/// <returns>Retourne si le convertisseur peut convertir pour le membre, la valeur.</returns>
		public override bool CanConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value)
		{
			// A null value is never claimed, since it has no runtime type to classify.
			if (value == null)
				return false;

			// Only the value's runtime type and the member's underlying type are compared;
			// contextCall is not consulted.
			switch (TypeUtils.TypeToEnumType(value.GetType()))
			{
				case ITCTypeDotNet.tcByte:
				case ITCTypeDotNet.tcChar:
				case ITCTypeDotNet.tcDecimal:
				case ITCTypeDotNet.tcInt16:
				case ITCTypeDotNet.tcInt32:
				case ITCTypeDotNet.tcInt64:
				case ITCTypeDotNet.tcSByte:
				case ITCTypeDotNet.tcSingle:
				case ITCTypeDotNet.tcUInt16:
				case ITCTypeDotNet.tcUInt32:
				case ITCTypeDotNet.tcUInt64:
				case ITCTypeDotNet.tcBoolean:
				case ITCTypeDotNet.tcByteArray:
				case ITCTypeDotNet.tcObject:
				case ITCTypeDotNet.tcGuid:
				case ITCTypeDotNet.tcDateTime:
				case ITCTypeDotNet.tcEnumeration:
				case ITCTypeDotNet.tcTimeSpan:
					return false;
				case ITCTypeDotNet.tcString:
					// A string is accepted only for a DateTime member, for example a date cell
					// read as text such as "12/03/2020" or "43902".
					return (TypeUtils.TypeToEnumType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType) == ITCTypeDotNet.tcDateTime);
				case ITCTypeDotNet.tcDouble:
					// A double is accepted for any member type except double itself, so a double
					// headed for an Int32 member returns true.
					return (TypeUtils.TypeToEnumType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType) != ITCTypeDotNet.tcDouble);
				default:
					return false;
			}
		}

		/// <summary>
		/// Converti la valeur pour le membre.
		/// </summary>
		/// <param name="contextCall">Le contexte de l'appelant.</param>
		/// <param name="mapMemberEntity">L'entité de mapping pour le membre.</param>
		/// <param name="value">Valeur en entrée.</param>
		/// <returns>Résultat de l'opération contenant le résultat.</returns>
		public override IDataResult<object> ConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value)
		{
			// Null, or a value whose text is empty, yields a successful result holding null rather
			// than an error.
			if (value == null || ((value.ToString()).Length == 0))
				return new DataResultService<object>(null);

			var idtype = TypeUtils.TypeToEnumType(value.GetType());
			// The member type is read before the switch, so mapMemberEntity and its description
			// chain must be non-null even for unsupported values.
			var idtype2 = TypeUtils.TypeToEnumType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType);

			switch (idtype)
			{
				case ITCTypeDotNet.tcByte:
				case ITCTypeDotNet.tcChar:
				case ITCTypeDotNet.tcDecimal:
				case ITCTypeDotNet.tcInt16:
				case ITCTypeDotNet.tcInt32:
				case ITCTypeDotNet.tcInt64:
				case ITCTypeDotNet.tcSByte:
				case ITCTypeDotNet.tcSingle:
				case ITCTypeDotNet.tcUInt16:
				case ITCTypeDotNet.tcUInt32:
				case ITCTypeDotNet.tcUInt64:
				case ITCTypeDotNet.tcBoolean:
				case ITCTypeDotNet.tcByteArray:
				case ITCTypeDotNet.tcObject:
				case ITCTypeDotNet.tcGuid:
				case ITCTypeDotNet.tcDateTime:
				case ITCTypeDotNet.tcEnumeration:
				case ITCTypeDotNet.tcTimeSpan:
					throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
				case ITCTypeDotNet.tcString:
					// Same rule as CanConvertTo: text converts only into a DateTime member.
					if (idtype2 != ITCTypeDotNet.tcDateTime)
						throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);

					double d = 0.0;
					// Numeric text is tried first as an OLE Automation serial, parsed with the
					// current culture; for example "1.5" gives 31 December 1899 at 12:00.
					if (double.TryParse(value.ToString(), out d))
						return new DataResultService<object>(DateTime.FromOADate(d));

					var dateVal = DateTime.MinValue;
					// Text that is not a number falls back to an ordinary culture-dependent date
					// parse.
					if (DateTime.TryParse(value.ToString(), out dateVal))
						return new DataResultService<object>(dateVal);

					// Unparseable text is reported as an invalid-data result carrying the
					// formatted InvalidDate message, not thrown.
					return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_InvalidData<object>(
						STRUtils.Format(Ox.ExcelConnector.Resources.SR.InvalidDate, value));
					
				case ITCTypeDotNet.tcDouble:
					// A double for a DateTime member is read as an OLE Automation serial, so 2.0
					// gives 1 January 1900.
					if (idtype2 == ITCTypeDotNet.tcDateTime)
						return new DataResultService<object>(DateTime.FromOADate((double)value));
					else if (idtype2 != ITCTypeDotNet.tcDouble)
					{
						// For other targets, the definition for the member's type code supplies
						// the runtime Type handed to ReflexionUtils.Converter.
						var dt = TypeUtils.Get_DefinitionType(idtype2);

						return new DataResultService<object>(ReflexionUtils.Converter(value, dt.Type));
					}
						
					// Reached only when the member is already double, the one double case that
					// CanConvertTo rejects.
					throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
				default:
					throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
			}
		}

		#endregion

		#region La colonne

		/// <summary>
		/// Pas d'impémentation.
		/// </summary>
		public override bool CanConvertTo(object contextCall, IMapColumn mapColumn, object value)
		{
			// Column mappings are never claimed, which matches ConvertTo below, which always
			// throws.
			return false;
		}

		/// <summary>
		/// Pas d'impémentation.
		/// </summary>
		public override IDataResult<object> ConvertTo(object contextCall, IMapColumn mapColumn, object value)
		{
			throw new OxNotImplementedException();
		}

		#endregion

		#endregion
	}
}
