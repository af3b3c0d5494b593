/*
 * Combines filter-like fields (a last-modified date window, a visibility flag and up to ten
 * categories) with a get-only ProductList of identifiers and a Pagination entity.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductListEntity : IEntity
    {
        #region accessor

        /// <summary>
        /// Gets or sets the latest modified date start value.
        /// </summary>
        /// <value>The modified date.</value>
        DateTime LatestModifiedDateStart { get; set; }

		/// <summary>
		/// Start and end are non-nullable DateTime, so they cannot be left null, unlike Visible.
		/// </summary>
		DateTime LatestModifiedDateEnd { get; set; }

		bool? Visible { get; set; }

		ICategoryEntity Category1 { get; set; }

		ICategoryEntity Category2 { get; set; }

		ICategoryEntity Category3 { get; set; }

		ICategoryEntity Category4 { get; set; }

		ICategoryEntity Category5 { get; set; }

		ICategoryEntity Category6 { get; set; }

		ICategoryEntity Category7 { get; set; }

		ICategoryEntity Category8 { get; set; }

		ICategoryEntity Category9 { get; set; }

		ICategoryEntity Category10 { get; set; }

		IProductIdEntity[] ProductList { get; }

		IPaginationEntity Pagination { get; }

		#endregion
	}
}
