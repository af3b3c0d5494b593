/*
 * Tracks one requested task on IInfosData and IAgregatIdentity, by file, step number and step
 * text, infos, result and process ID.
 */
#region Namespace Directives
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTaskRequested
    public interface IDataTaskRequested : IInfosData, IAgregatIdentity
    {
        #region Members
        string FileName { get; set; }
        /// <summary>
        /// Unlike ProcessStep in IDataTaskQueue, this step is a plain int and cannot be null.
        /// </summary>
        int ProcessStep { get; set; }
        string Infos { get; set; }
        string ProcessStepTxt { get; set; }
        string Result { get; set; }
        string ProcessID { get; set; }
        #endregion Members
    }
    #endregion
}
