/*
 * Declares the header fields of a product on top of IDataIdentifProduct and IInfosData. These are
 * parent, language, product type, up to three option type and value slots, the last modification
 * time and an image list.
 */
#region Namespace Directives
using System;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductHeader
    public interface IDataProductHeader : IDataIdentifProduct, IInfosData
    {
        #region Members
        /// <summary>
        /// Nullable, so a product with no parent holds null here instead of an ID.
        /// </summary>
        Nullable<int> ParentID { get; set;}
        Nullable<int> LangID { get; set;}
        int OptPropertyID { get; set; }
        int ProductType { get; set; }
        /// <summary>
        /// The three type slots and the three value slots share the same numbering, but the
        /// contract does not tie slot 1 of one to slot 1 of the other.
        /// </summary>
        Nullable<int> OptionTypeID1 { get; set; }
        Nullable<int> OptionTypeID2 { get; set; }
        Nullable<int> OptionTypeID3 { get; set; }
        Nullable<int> OptionValueID1 { get; set; }
        Nullable<int> OptionValueID2 { get; set; }
        Nullable<int> OptionValueID3 { get; set; }
        DateTime LastModified { get; set; }
        Nullable<int> ImageListID { get; set; }
        #endregion Members
    }
    #endregion
}
