/*
 * Describes one web statistics row as an IData, with a required date and nullable counts and
 * codes.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataWebStat
    public interface IDataWebStat : IData
    {
        #region Members
        Nullable<int> ADMode { get; set; }
        Nullable<int> CCode { get; set; }
        DateTime Date { get; set; }
        /// <summary>
        /// Page and session counts are nullable, so a missing count stays separate from zero.
        /// </summary>
        Nullable<int> PageCount { get; set; }
        Nullable<int> PBLangID { get; set; }
        Nullable<int> SessionCount { get; set; }
        Nullable<int> ViewCode { get; set; }
        Nullable<int> WPID { get; set; }
        #endregion Members
    }
    #endregion
}
