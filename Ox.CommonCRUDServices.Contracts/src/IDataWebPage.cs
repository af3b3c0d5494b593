/*
 * Describes one web page as an IData: file name, name, remote URL, flags, type, language, last
 * modified time and file size.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataWebPage
    public interface IDataWebPage : IData
    {
        #region Members
        string FileName { get; set; }
        string Name { get; set; }
        Nullable<int> PropFlags { get; set; }
        Nullable<int> Type { get; set; }
        Nullable<int> LangID { get; set; }
        string RemoteURL { get; set; }
        DateTime LastModified { get; set; }
        /// <summary>
        /// An int, so the largest size it can hold is 2,147,483,647.
        /// </summary>
        int FileSize { get; set; }
        #endregion Members
    }
    #endregion
}
