/*
 * Links a product to a related product, with a relation type and a position, as an IValnetiaData
 * record.
 */
#region Namespace Directives

using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataRelatedProducts
    public interface IDataRelatedProducts : IValnetiaData
    {
        #region Members
        int ProductID { get; set; }
        /// <summary>
        /// Both IDs are plain ints, so neither side of a link can be left null.
        /// </summary>
        int RelatedID { get; set; }
        int RelatedType { get; set; }
        int Position { get; set; }
        #endregion Members
    }
    #endregion
}
