using System;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.CRUDServices.Contracts;

namespace Ox.CRUDServices
{
    /// <summary>
    ///  Collection to wrap a liste of ValnetiaData
    /// </summary>
    /// <typeparam name="T">Typeof ValnetiaData object in collection</typeparam>
    public class ValnetiaDataCollection<T> : ITCDatasItems<T>
        where T:IValnetiaData
    {
        /// <summary>
        /// Typed wrapper whose element type must implement IValnetiaData, so each item carries
        /// AccountsId.
        /// </summary>
        public ValnetiaDataCollection()
        {
        }

        public ValnetiaDataCollection(string in_NameLiaision, DefineConfigurationQuery in_ModeConf)
            : base(in_NameLiaision, in_ModeConf)
        {
        }

        public ValnetiaDataCollection(string in_NameLiaision)
            : base(in_NameLiaision)
        {
        }

        public ValnetiaDataCollection(DefineConfigurationQuery in_ModeConf)
            : base(in_ModeConf)
        {
        }

        public ValnetiaDataCollection(DefineConfigurationQuery in_ModeConf, Type in_TypeToMap)
            : base(in_ModeConf, in_TypeToMap)
        {
        }
    }
}
