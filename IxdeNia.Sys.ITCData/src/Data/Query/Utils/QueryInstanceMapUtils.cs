/*
 * Optionally replaces a mapped instance with another object before an update, insert or delete. It
 * looks for the matching converter attribute (update, insert or delete) on the given type. When
 * one is found, the instance is run through that attribute's converter; when none is found, the
 * instance is returned unchanged. Select and scalar commands are rejected with
 * ITCNotImplementedException.
 */
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using System;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;


namespace IxdeNia.Sys.ITCData.Data.Query.Utils
{
    public static class QueryInstanceMapUtils
    {
        /// <summary>
        /// Result starts as the input, so a missing converter returns the instance itself. The args
        /// are disposed right after conversion. The converter is freed in the outer finally even
        /// when conversion throws.
        /// </summary>
        public static Object ConverterInstanceMapTo(Object in_Owner, ITCMapClasse in_MapClass, Object in_InstanceMap, ITCTypeRequete in_TypeCommande, Type in_GetConverter)
        {
            // GetConverter runs before the try, so an unsupported command type throws before
            // anything needs freeing.
            IITCConvertInstanceMap converter = GetConverter(in_TypeCommande, in_GetConverter);
            Object Result = in_InstanceMap;
            try
            {
                if (converter != null)
                {
                    ITCConvertInstanceMapArgs Args = new ITCConvertInstanceMapArgs(in_MapClass.MapType, in_InstanceMap, in_TypeCommande);
                    try
                    {
                        Result = converter.ToConvert(in_Owner, Args);
                    }
                    finally { Args.Dispose(); }
                }
                return (Result);
            }
            finally { IxdeNia.Sys.Utils.ClassUtils.FreeObject(converter); }
        }
        private static IITCConvertInstanceMap GetConverter(ITCTypeRequete in_TypeCommande, Type in_Type)
        {
            switch (in_TypeCommande)
            {
                case ITCTypeRequete.tr_Select: throw new ITCNotImplementedException("GetConverter incoherent: Select non géré (ITCTypeRequete.tr_Select)!");
                case ITCTypeRequete.tr_Update: return (ConvertMapToMap<ConvertUpdateInstanceMapAttribute>(in_Type));
                case ITCTypeRequete.tr_Insert: return (ConvertMapToMap<ConvertInsertInstanceMapAttribute>(in_Type));
                case ITCTypeRequete.tr_Delete: return (ConvertMapToMap<ConvertDeleteInstanceMapAttribute>(in_Type));
                case ITCTypeRequete.tr_Scalar: throw new ITCNotImplementedException("GetConverter : Scalar non géré (ITCTypeRequete.tr_Scalar)!");
                default: throw new ITCNotImplementedException("GetConverter : Type de commande inconnu " + in_TypeCommande.ToString());
            }
        }


        /// <summary>
        /// Only the first attribute found supplies the converter, and each call creates a new
        /// converter. When no attribute is found, it returns null.
        /// </summary>
        private static IITCConvertInstanceMap ConvertMapToMap<ConvertMapTypeToMap>(Type in_Type) where ConvertMapTypeToMap : AbstractConvertInstanceMapAttribute
        {
            ConvertMapTypeToMap[] convertMapObj = IxdeNia.Sys.Utils.StandardAttributeUtils.GetCustomAttributes<ConvertMapTypeToMap, Type>(in_Type, true);
            if (IxdeNia.Sys.Utils.CollectionUtils.IsElementArray(convertMapObj))
            {
                return (convertMapObj[0].NewConverter());
            }
            else return (null);
        }
    }
}
