/*
 * Exposes a web service URL as a settable string and extends no other interface.
 */
using System;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataWebServicesLog
    public interface IDataWebServicesLog
    {
        #region Members
        String UrlService { get; set; }
        #endregion Members
    }
    #endregion
}
