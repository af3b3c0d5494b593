using System;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: AddProductAfterWS
    /// Procédure au service Web permettant de créer un nouveau produit filles possédant les mêmes propriétés que le produit mère possédant les détails passés en paramètres.
    /// </summary>
    public interface IProductStoredProcedure : IValnetiaData
    {
    	/// <summary>
    	/// OptTypeID1.
    	/// Type: int.
    	/// </summary>
    	int? OptTypeID1 { get; set; }

    	/// <summary>
    	/// OptTypeID2.
    	/// Type: int.
    	/// </summary>
    	int? OptTypeID2 { get; set; }

    	/// <summary>
    	/// OptTypeID3.
    	/// Type: int.
    	/// </summary>
    	int? OptTypeID3 { get; set; }

    	/// <summary>
    	/// OptTypeName1.
    	/// Type: nvarchar.
    	/// </summary>
    	string OptTypeName1 { get; set; }

    	/// <summary>
    	/// OptTypeName2.
    	/// Type: nvarchar.
    	/// </summary>
    	string OptTypeName2 { get; set; }

    	/// <summary>
    	/// OptTypeName3.
    	/// Type: nvarchar.
    	/// </summary>
    	string OptTypeName3 { get; set; }

    	/// <summary>
    	/// OptValueID1.
    	/// Type: int.
    	/// </summary>
    	int? OptValueID1 { get; set; }

    	/// <summary>
    	/// OptValueID2.
    	/// Type: int.
    	/// </summary>
    	int? OptValueID2 { get; set; }

    	/// <summary>
    	/// OptValueID3.
    	/// Type: int.
    	/// </summary>
    	int? OptValueID3 { get; set; }

    	/// <summary>
    	/// OptValueName1.
    	/// Type: nvarchar.
    	/// </summary>
    	string OptValueName1 { get; set; }

    	/// <summary>
    	/// OptValueName2.
    	/// Type: nvarchar.
    	/// </summary>
    	string OptValueName2 { get; set; }

    	/// <summary>
    	/// OptValueName3.
    	/// Type: nvarchar.
    	/// </summary>
    	string OptValueName3 { get; set; }

    	/// <summary>
    	/// ParentID: ParentProductDesignation.
    	/// Type: int.
    	/// </summary>
    	int? ParentID { get; set; }

    	/// <summary>
    	/// ParentItemSKU.
    	/// Type: nvarchar.
    	/// </summary>
    	string ParentItemSKU { get; set; }

    	/// <summary>
    	/// ReturnValue.
    	/// </summary>
    	int ReturnValue { get; set; }

        /// <summary>
        /// OptValueCode1.
        /// Type: string.
        /// </summary>
        string OptValueCode1 { get; set; }

        /// <summary>
        /// OptValueCode2.
        /// Type: string.
        /// </summary>
        string OptValueCode2 { get; set; }

        /// <summary>
        /// OptValueCode3.
        /// Type: string.
        /// </summary>
        string OptValueCode3 { get; set; }

        /// <summary>
        /// LinkedProductId.
        /// Type: int.
        /// </summary>
        int? LinkedProductId { get; set; }

        /// <summary>
        /// OptTypeSysName1.
        /// Type: string.
        /// </summary>
        string OptTypeSysName1 { get; set; }

        /// <summary>
        /// OptTypeSysName2.
        /// Type: string.
        /// </summary>
        string OptTypeSysName2 { get; set; }

        /// <summary>
        /// OptTypeSysName3.
        /// Type: string.
        /// </summary>
        string OptTypeSysName3 { get; set; }
    }
}
