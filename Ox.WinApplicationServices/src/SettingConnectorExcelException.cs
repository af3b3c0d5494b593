/*
 * A technical exception for Excel connector setting errors; each constructor passes its arguments
 * to OxTechnicalException.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.WinApplicationServices
{
    [Serializable]
    public class SettingConnectorExcelException : OxTechnicalException
    {

        #region constructor

        public SettingConnectorExcelException() { }
        public SettingConnectorExcelException(string message) : base(message) { }
        public SettingConnectorExcelException(string message, System.Exception inner) : base(message, inner) { }
        /// <summary>
        /// Lets the runtime rebuild the exception from serialized data.
        /// </summary>
        protected SettingConnectorExcelException(
        SerializationInfo info,
        StreamingContext context) : base(info, context) { }

        #endregion
    }
}
