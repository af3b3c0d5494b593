using System;
using System.Collections.Generic;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Décrit un ensemble de produit.
	/// </summary>
	[Serializable]
	[XmlRoot("ProductList")]
	[ServiceValidator(typeof(ProductListValidator))]
	public class ProductListEntity : BaseEntity, IProductListEntity
	{
		#region ProductListEntity Implementation Of Interface (IProductListEntity)

		/// <summary>
		/// Null unless a caller sets it, so the explicit Pagination member can return null as well.
		/// </summary>
		public PaginationEntity PageInformation { get; set; }

		private DateTime startLatestModifiedDate;
		/// <summary>
		/// Lower bound of the modification-date filter. The constructor sets it two hours before
		/// the upper bound.
		/// </summary>
		public DateTime LatestModifiedDateStart
		{
			get { return startLatestModifiedDate; }
			set { startLatestModifiedDate = value; }
		}

		private DateTime endLatestModifiedDate;
		/// <summary>
		/// Upper bound of the modification-date filter. The constructor sets it to the value of
		/// DateUtils.Aujourdhui().
		/// </summary>
		public DateTime LatestModifiedDateEnd
		{
			get { return endLatestModifiedDate; }
			set { endLatestModifiedDate = value; }
		}

		/// <summary>
		/// Liste des identifiants de produit
		/// </summary>
		private List<ProductIdEntity> productList;

		private bool? visible;
		/// <summary>
		/// Nullable so that a caller can leave visibility unset, which is distinct from asking for
		/// false.
		/// </summary>
		public bool? Visible
		{
			get { return visible; }
			set { visible = value; }
		}
		#endregion

		#region IProductListEntity Members

		private CategoryEntity category1;
		/// <summary>
		/// Filtre de produit sur la première catégorie.
		/// </summary>
		public CategoryEntity Category1
		{
			get { return category1; }
			set { category1 = value; }
		}

		private CategoryEntity category2;
		/// <summary>
		/// Filtre de produit sur la deuxième catégorie.
		/// </summary>
		public CategoryEntity Category2
		{
			get { return category2; }
			set { category2 = value; }
		}

		private CategoryEntity category3;
		/// <summary>
		/// Filtre de produit sur la troisième catégorie.
		/// </summary>
		public CategoryEntity Category3
		{
			get { return category3; }
			set { category3 = value; }
		}

		private CategoryEntity category4;
		/// <summary>
		/// Filtre de produit sur la quatrième catégorie.
		/// </summary>
		public CategoryEntity Category4
		{
			get { return category4; }
			set { category4 = value; }
		}

		private CategoryEntity category5;
		/// <summary>
		/// Filtre de produit sur la cinquième catégorie.
		/// </summary>
		public CategoryEntity Category5
		{
			get { return category5; }
			set { category5 = value; }
		}

		private CategoryEntity category6;
		/// <summary>
		/// Filtre de produit sur la sixième catégorie.
		/// </summary>
		public CategoryEntity Category6
		{
			get { return category6; }
			set { category6 = value; }
		}

		private CategoryEntity category7;
		/// <summary>
		/// Filtre de produit sur la septième catégorie.
		/// </summary>
		public CategoryEntity Category7
		{
			get { return category7; }
			set { category7 = value; }
		}

		private CategoryEntity category8;
		/// <summary>
		/// Filtre de produit sur la huitième catégorie.
		/// </summary>
		public CategoryEntity Category8
		{
			get { return category8; }
			set { category8 = value; }
		}

		private CategoryEntity category9;
		/// <summary>
		/// Filtre de produit sur la neuvième catégorie.
		/// </summary>
		public CategoryEntity Category9
		{
			get { return category9; }
			set { category9 = value; }
		}

		private CategoryEntity category10;
		/// <summary>
		/// Filtre de produit sur la dixième catégorie.
		/// </summary>
		public CategoryEntity Category10
		{
			get { return category10; }
			set { category10 = value; }
		}

		#endregion

		/// <summary>
		/// Disposal runs in the base class first, then the product identifiers are disposed through
		/// a fresh array copy of the list.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			ProductListID.DisposeAll();
		}

		/// <summary>
		/// Every new instance starts with an empty identifier list and a two-hour modification
		/// window.
		/// </summary>
		internal ProductListEntity()
		{
			productList = new List<ProductIdEntity>();
			// Both bounds are first set to the same instant so that the window is measured from
			// one reading of the date. For example, if Aujourdhui() returns 10:00, the window runs
			// from 08:00 to 10:00.
			LatestModifiedDateStart = LatestModifiedDateEnd = DateUtils.Aujourdhui();
			LatestModifiedDateStart = LatestModifiedDateStart.AddHours(-2);
		}

		/// <summary>
		/// Liste des produits sélectionnés.
		/// </summary>
		[XmlArray("ProductsID")]
		[XmlArrayItem("ProductID")]
		public ProductIdEntity[] ProductListID
		{
			// Returns a new array on each call. Changing that array does not change the internal
			// list.
			get { return productList.ToArray(); }
			// Existing identifiers are disposed before the new ones are added, so no old item
			// stays reachable from this entity. AddRange throws ArgumentNullException when value
			// is null.
			set { productList.ClearAndDispose(); productList.AddRange(value); }
		}

		#region IProductListEntity Explicit Members

		/// <summary>
		/// Exposes the same copied array as ProductListID, typed as the interface.
		/// </summary>
		IProductIdEntity[] IProductListEntity.ProductList
		{
			get { return ProductListID; }
		}

		/// <summary>
		/// The casts in these explicit setters accept null. Any ICategoryEntity that is not a
		/// CategoryEntity throws InvalidCastException.
		/// </summary>
		ICategoryEntity IProductListEntity.Category1
		{
			get { return category1; }
			set { category1 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category2
		{
			get { return category2; }
			set { category2 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category3
		{
			get { return category3; }
			set { category3 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category4
		{
			get { return category4; }
			set { category4 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category5
		{
			get { return category5; }
			set { category5 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category6
		{
			get { return category6; }
			set { category6 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category7
		{
			get { return category7; }
			set { category7 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category8
		{
			get { return category8; }
			set { category8 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category9
		{
			get { return category9; }
			set { category9 = (CategoryEntity)value; }
		}

		ICategoryEntity IProductListEntity.Category10
		{
			get { return category10; }
			set { category10 = (CategoryEntity)value; }
		}

		/// <summary>
		/// Read-only through the interface. Pagination can only be assigned through
		/// PageInformation.
		/// </summary>
		IPaginationEntity IProductListEntity.Pagination
		{
			get { return this.PageInformation; }
		}
		#endregion
	}
}
