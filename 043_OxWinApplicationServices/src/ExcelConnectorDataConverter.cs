using OxConnectorEntity.Rules;
using OxConnectorEntity;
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
            if (value != null)
            { 
                ITCTypeDotNet valueType = TypeUtils.TypeToEnumType(value.GetType());
                ITCTypeDotNet descriptionType = TypeUtils.TypeToEnumType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType);

                switch (valueType)
                {
                    case ITCTypeDotNet.Int16:
                    case ITCTypeDotNet.Int32:
                    case ITCTypeDotNet.Int64:
                    case ITCTypeDotNet.Single:
                    case ITCTypeDotNet.DateTime:
                    case ITCTypeDotNet.Object:
                    case ITCTypeDotNet.decimal_:
                    case ITCTypeDotNet.Byte:
                    case ITCTypeDotNet.Char:
                    case ITCTypeDotNet.Boolean:
                    case ITCTypeDotNet.Guid:
                    case ITCTypeDotNet.TimeSpan:
                    case ITCTypeDotNet.UInt16:
                    case ITCTypeDotNet.UInt32:
                    case ITCTypeDotNet.UInt64:
                    case ITCTypeDotNet.SByte:
                        return false;
                    case ITCTypeDotNet.String:
                        return (descriptionType == ITCTypeDotNet.DateTime);
                    case ITCTypeDotNet.Double:
                        return (descriptionType != ITCTypeDotNet.Double);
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
            ITCTypeDotNet valueType = value == null ? ITCTypeDotNet.Object : TypeUtils.TypeToEnumType(value.GetType());
            ITCTypeDotNet descriptionType = TypeUtils.TypeToEnumType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType);

            IDataResult<object> rt;

            if (value == null || value.ToString().Length == 0)
                rt = new DataResultService<object>(null);
            else
                switch (valueType)
                {
                    case ITCTypeDotNet.Int16:
                    case ITCTypeDotNet.Int32:
                    case ITCTypeDotNet.Int64:
                    case ITCTypeDotNet.Single:
                    case ITCTypeDotNet.DateTime:
                    case ITCTypeDotNet.Object:
                    case ITCTypeDotNet.decimal_:
                    case ITCTypeDotNet.Byte:
                    case ITCTypeDotNet.Char:
                    case ITCTypeDotNet.Boolean:
                    case ITCTypeDotNet.Guid:
                    case ITCTypeDotNet.TimeSpan:
                    case ITCTypeDotNet.UInt16:
                    case ITCTypeDotNet.UInt32:
                    case ITCTypeDotNet.UInt64:
                    case ITCTypeDotNet.SByte:
                        throw new OxTechnicalException("ConvertTo error, value type : " + value.GetType().FullName);
                    case ITCTypeDotNet.String:
                        if (descriptionType == ITCTypeDotNet.DateTime)
                        {
                            double r = 0;
                            if (double.TryParse(value.ToString(), out r))
                                rt = new DataResultService<object>(DateTime.FromOADate(r));
                            else
                            {
                                DateTime r2 = DateTime.MinValue;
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
                    case ITCTypeDotNet.Double:
                        if (descriptionType == ITCTypeDotNet.DateTime)
                        {
                            rt = new DataResultService<object>(DateTime.FromOADate((double)value));
                        }
                        else
                            if (descriptionType != ITCTypeDotNet.Double)
                            {
                                IDefinitionType d = TypeUtils.Get_DefinitionType(descriptionType);
                                rt = new DataResultService<object>(ReflexionUtils.Converter(value, d.Type));
                            }
                            else
                            {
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
