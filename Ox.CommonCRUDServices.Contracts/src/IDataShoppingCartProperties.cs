/*
 * Declares shopping cart settings: the FIDP group of earned-points values, enable flag, two
 * excluded user categories and validity time, plus a VAT country.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataShoppingCartProperties
    public interface IDataShoppingCartProperties : IInfosData, IAgregatIdentity
    {
        #region Members
        Nullable<int> FIDPEarnedPointsByOrder { get; set; }
        /// <summary>
        /// This is the only non-nullable member, so every record carries a step amount, while the
        /// other FIDP values can be null.
        /// </summary>
        double FIDPEarnedStepAmount { get; set; }
        Nullable<int> FIDPEarnedStepPoints { get; set; }
        Nullable<byte> FIDPEnabled { get; set; }
        Nullable<int> FIDPExcludeUserCatID1 { get; set; }
        Nullable<int> FIDPExcludeUserCatID2 { get; set; }
        Nullable<int> FIDPValidityTime { get; set; }
        Nullable<int> VATCountryID { get; set; }
        #endregion Members
    }
    #endregion
}
