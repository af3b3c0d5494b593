/*
 * Describes one tax rate as an IData: code, language, name, country and an optional value.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;

#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTaxRate
    public interface IDataTaxRate : IData
    {
        #region Members
        int Code { get; set; }
        int LangID { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Nullable, so a rate without a value stays null instead of 0.
        /// </summary>
        Nullable<double> Value { get; set; }
        int CountryID { get; set; }
        #endregion Members
    }
    #endregion
}
