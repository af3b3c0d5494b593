/*
 * Converts raw cell values read from a spreadsheet into the types of mapped entity members.
 * CanConvertTo says which pairs are handled: only text to DateTime, and double to any non-double
 * type. ConvertTo performs those conversions and treats null or empty text as a null result.
 * Numbers bound for a DateTime member are read as OLE Automation date serials. Column-level
 * conversion is not offered, since that CanConvertTo overload always answers false.
 */
using OxConnectorEntity.Rules;
using OxConnectorEntity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Resources;
using System;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.ITCData.Utils;

namespace Ox.WinApplicationServices
{
    [Serializable]
    internal sealed class ExcelConnectorDataConverter : AbstractConnectorDataConverter
    {
        #region CanConvertTo
        /// <summary>
        /// indique si la valeur donnée peut être convertie par le convertisseur dans le type donné
        /// </summary>
        /// <param name="contextCall">contexte du traitement en cours.</param> 
        /// <param name="mapMemberEntity">la propriété qui sera convertie</param>
        /// <param name="value">la valeur à convertir</param>
        /// <returns></returns>
        public override bool CanConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value)
        {
            // Null is never claimed here, although ConvertTo itself maps null to a null result.
            if (value != null)
            { 
                ITCTypeDotNet valueType = TypeUtils.TypeToEnumType(value.GetType());
                ITCTypeDotNet descriptionType = TypeUtils.TypeToEnumType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType);

                // The decision pairs the enum type of the value's runtime type with the enum type
                // of the member's DescriptionType.UnderlyingType.
                switch (valueType)
                {
                    case ITCTypeDotNet.tdn_I16:
                    case ITCTypeDotNet.tdn_I32:
                    case ITCTypeDotNet.tdn_I64:
                    case ITCTypeDotNet.tdn_Single:
                    case ITCTypeDotNet.tdn_DateTime:
                    case ITCTypeDotNet.tdn_Object:
                    case ITCTypeDotNet.tdn_Decimal:
                    case ITCTypeDotNet.tdn_Byte:
                    case ITCTypeDotNet.tdn_Char:
                    case ITCTypeDotNet.tdn_Bool:
                    case ITCTypeDotNet.tdn_GUID:
                    case ITCTypeDotNet.tdn_TimeStamp:
                    case ITCTypeDotNet.tdn_U16:
                    case ITCTypeDotNet.tdn_U32:
                    case ITCTypeDotNet.tdn_U64:
                    case ITCTypeDotNet.tdn_SByte:
                        return false;
                    case ITCTypeDotNet.tdn_String:
                        // Text is accepted only for a DateTime target: "1.5" bound for a DateTime
                        // member gives true, while the same text bound for a string member gives
                        // false.
                        return (descriptionType == ITCTypeDotNet.tdn_DateTime);
                    case ITCTypeDotNet.tdn_Double:
                        // A double goes to any other member type; double to double needs no
                        // conversion and answers false.
                        return (descriptionType != ITCTypeDotNet.tdn_Double);
                    default:
                        return false;
                }
            }else{
                return false;
            }
        }


        /// <summary>
        /// Converti une valeur donnée dans le  dans le type donné
        /// </summary>
        /// <param name="contextCall">contexte du traitement en cours.</param> 
        /// <param name="mapMemberEntity">la propriété qui sera convertie</param>
        /// <param name="value">la valeur à convertir</param> 
        /// <returns>IDataResult object, contenant le résultat</returns>
        public override IDataResult<object> ConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value)
        {
            // Null maps to tdn_Object only so the type lookup has a value; null is resolved by the
            // empty check below, before the switch.
            ITCTypeDotNet valueType = value == null ? ITCTypeDotNet.tdn_Object : TypeUtils.TypeToEnumType(value.GetType());
            ITCTypeDotNet descriptionType = TypeUtils.TypeToEnumType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType);

            IDataResult<object> rt;

            // Null and any value whose ToString is empty give a successful null result, so blank
            // cells never reach the type rules and never raise.
            if (value == null || value.ToString().Length == 0)
                rt = new DataResultService<object>(null);
            else
                switch (valueType)
                {
                    case ITCTypeDotNet.tdn_I16:
                    case ITCTypeDotNet.tdn_I32:
                    case ITCTypeDotNet.tdn_I64:
                    case ITCTypeDotNet.tdn_Single:
                    case ITCTypeDotNet.tdn_DateTime:
                    case ITCTypeDotNet.tdn_Object:
                    case ITCTypeDotNet.tdn_Decimal:
                    case ITCTypeDotNet.tdn_Byte:
                    case ITCTypeDotNet.tdn_Char:
                    case ITCTypeDotNet.tdn_Bool:
                    case ITCTypeDotNet.tdn_GUID:
                    case ITCTypeDotNet.tdn_TimeStamp:
                    case ITCTypeDotNet.tdn_U16:
                    case ITCTypeDotNet.tdn_U32:
                    case ITCTypeDotNet.tdn_U64:
                    case ITCTypeDotNet.tdn_SByte:
                        // These source types are not convertible here, which matches
                        // CanConvertTo's false, and they raise rather than return an error result.
                        throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
                    case ITCTypeDotNet.tdn_String:
                        if (descriptionType == ITCTypeDotNet.tdn_DateTime)
                        {
                            double r = 0;
                            // Numeric text is tried first as an OLE Automation serial, so "1.5"
                            // becomes one and a half days after the OLE epoch instead of being
                            // parsed as date text; both parses use the current culture.
                            if (double.TryParse(value.ToString(), out r))
                                rt = new DataResultService<object>(DateTime.FromOADate(r));
                            else
                            {
                                DateTime r2 = DateTime.MinValue;
                                // Non-numeric text falls back to DateTime.TryParse; text that
                                // neither parse accepts yields an InvalidData error result
                                // carrying the formatted SR.InvalidDate message instead of an
                                // exception.
                                if (DateTime.TryParse(value.ToString(), out r2))
                                    rt = new DataResultService<object>(r2);
                                else
                                    rt = ResultServiceHelper.NewDataResultEmptyError_InvalidData<object>(STRUtils.Format(SR.InvalidDate, value));
                            }
                        }
                        else
                        {
                            throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
                        }
                        break;
                    case ITCTypeDotNet.tdn_Double:
                        if (descriptionType == ITCTypeDotNet.tdn_DateTime)
                        {
                            // A double bound for a DateTime member is read as an OLE serial;
                            // DateTime.FromOADate throws ArgumentException for values outside its
                            // supported range.
                            rt = new DataResultService<object>(DateTime.FromOADate((double)value));
                        }
                        else
                            if (descriptionType != ITCTypeDotNet.tdn_Double)
                            {
                                // For other targets the runtime Type comes from the enum's type
                                // definition and ReflexionUtils.Converter produces the value, as
                                // for a double bound for an Int32 member.
                                IDefinitionType d = TypeUtils.Get_DefinitionType(descriptionType);
                                rt = new DataResultService<object>(ReflexionUtils.Converter(value, d.Type));
                            }
                            else
                            {
                                // Double to double is the pair CanConvertTo refuses.
                                throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
                            }
                        break;
                    default:
                        throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
                }
            return rt;
        }
        #endregion

        #region CanConvertTo
        /// <summary>
        /// indique si l'object COM Source donnée peut être convertie par le convertisseur dans le type donné
        /// </summary>
        /// <param name="contextCall">contexte du traitement en cours.</param> 
        /// <param name="mapColumn">la colonne qui sera convertie</param>
        /// <param name="value">la valeur à convertir</param>
        /// <returns>Résultat du test</returns> 
        public override bool CanConvertTo(object contextCall, IMapColumn mapColumn, object value)
        {
            // Column-level values are never claimed by this converter.
            return false;
        }


        /// <summary>
        /// Converti un object COM Source donnée dans le  dans le type donné
        /// </summary>
        /// <param name="contextCall">contexte du traitement en cours.</param> 
        /// <param name="mapColumn">la colonne qui sera convertie</param>
        /// <param name="value">la valeur à convertir</param> 
        /// <returns>IDataResult object, contenant le résultat</returns>
        public override IDataResult<object> ConvertTo(object contextCall, IMapColumn mapColumn, object value)
        {
            throw new OxNotImplementedException();
        }
        #endregion
    }
}
