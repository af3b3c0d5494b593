using System;
using IxdeNia.Sys.Utils.Classes;
namespace IxdeNia.Sys.ITCData.Utils.Classes
{
    /// <summary>
    /// Exception générée par certaines méthodes de la class Common
    /// </summary>
    public class DBUtilsException : ITCFonctionsException
    {
        #region Construction

        /// <summary>
        /// Both constructors pass the function name and message straight to ITCFonctionsException.
        /// </summary>
        public DBUtilsException(string _FonctionName, string _Message, Exception _InnerException) : base(_FonctionName, _Message, _InnerException) { }
        public DBUtilsException(string _FonctionName, string _Message) : base(_FonctionName, _Message, null) { }
        
        #endregion
    }
}
