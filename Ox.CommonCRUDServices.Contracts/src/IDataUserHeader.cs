/*
 * Holds the minimal user fields, an email and a required last update date, on top of IInfosData.
 * IDataUser extends this interface.
 */
#region Namespace Directives
using System;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataUserHeader
    public interface IDataUserHeader : IInfosData
    {
        #region Members
        DateTime LastUpdateDate { get; set; }
        string Email { get; set; }
        #endregion Members
    }
    #endregion
}
