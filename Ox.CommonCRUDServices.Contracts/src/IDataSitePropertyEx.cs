/*
 * Extends IInfosData with site-wide values: an alternate email, an under-construction value,
 * decimal quantity enabling and a tax engine setting.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataSitePropertyEx
    public interface IDataSitePropertyEx : IInfosData
    {
        #region Members
        String AlternateEMail { get; set; }
        /// <summary>
        /// A plain int rather than a bool, so any integer can be stored and it can never be null.
        /// </summary>
        int UnderConstruction { get; set; }
        Nullable<byte> EnableDecimalQty { get; set; }

        Nullable<byte> TaxEngine { get; set; }
        #endregion Members
    }
    #endregion
}
