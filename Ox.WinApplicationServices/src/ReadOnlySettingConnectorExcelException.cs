using System;
#if !COMPACT_FRAMEWORK
using IxdeNia.Sys.ITCData.Utils;
using System.Runtime.Serialization;
#endif 
using System.Runtime.Serialization.Formatters.Binary;
using IxdeNia.Sys.Utils;

using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using OxConnectorEntity;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Resources;


namespace Ox.WinApplicationServices
{
    [Serializable]
    public class ReadOnlySettingConnectorExcelException : SettingConnectorExcelException
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ReadOnlySettingConnectorExcelException()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message"></param>
        public ReadOnlySettingConnectorExcelException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public ReadOnlySettingConnectorExcelException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ReadOnlySettingConnectorExcelException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        {
        }
    } 
}
