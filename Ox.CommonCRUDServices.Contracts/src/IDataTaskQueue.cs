/*
 * Describes one posted task: a code, posting date, site name, one int and two text parameters, a
 * file, a report email, a language and progress values.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTaskQueue
    public interface IDataTaskQueue : IInfosData
    {
        #region Members
        int Code { get; set; }
        /// <summary>
        /// Non-nullable, so every queued task carries a posting date.
        /// </summary>
        DateTime DatePosted { get; set; }
        int INTParam1 { get; set; }
        string SiteName { get; set; }
        string TXTParam1 { get; set; }
        string TXTParam2 { get; set; }
        string FileName { get; set; }
        string ReportEmail { get; set; }
        /// <summary>
        /// Step, percent and duration are nullable, so progress that was never reported stays
        /// separate from 0.
        /// </summary>
        Nullable<int> ProcessStep { get; set; }
        Nullable<int> ProcessPercent { get; set; }
        Nullable<int> ProcessDuration { get; set; }
        Nullable<int> LangID { get; set; }
        #endregion Members
    }
    #endregion
}
