/*
 * Defines the contract for one shipping type. Its name and language code come from
 * IShippingTypeIdEntity, and it adds validity dates, order amount and weight bounds, channel and
 * price-list flags, tax data, country and category filters, and a tiered table of 36 prices and 36
 * upper bounds. Almost every value is nullable, so an implementation can tell an unset field from
 * a zero or false one. Countries are read through CountryArray, which has no setter, and are added
 * one at a time with AddCountry.
 */
using System;

using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IShippingTypeEntity : IShippingTypeIdEntity, IValnetiaEntity
	{
		ShippingFormulaType? FormulaType { get; set; }
		double? AmountMax { get; set; }
		double? AmountMin { get; set; }
		DateTime? DateBegin { get; set; }
		DateTime? DateEnd { get; set; }
		string Description { get; set; }
		double ? WeightVolumeEquivalent { get; set; }
		string ImgFileName { get; set; }
		/// <summary>
		/// Weight bounds are int?, unlike the double? amount bounds above, so a fractional order
		/// weight cannot be held here.
		/// </summary>
		int? SalesOrderWeightMax { get; set; }
		int? SalesOrderWeightMin { get; set; }
		bool? PayCOD { get; set; }
		double? PercentageOrValueToAdd { get; set; }
		double? PriceVATExcluded { get; set; }
		bool? ApplyOnWebSite { get; set; }
		bool? ApplyOnMobileSite { get; set; }
		bool? ApplyOnMOTO { get; set; }
		/// <summary>
		/// There are ten flags numbered 1 to 10, while the price and upper-bound slots below run to
		/// 36, and nothing in this interface links a flag to a slot.
		/// </summary>
		bool? ApplyOnPrice1 { get; set; }
		bool? ApplyOnPrice2 { get; set; }
		bool? ApplyOnPrice3 { get; set; }
		bool? ApplyOnPrice4 { get; set; }
		bool? ApplyOnPrice5 { get; set; }
		bool? ApplyOnPrice6 { get; set; }
		bool? ApplyOnPrice7 { get; set; }
		bool? ApplyOnPrice8 { get; set; }
		bool? ApplyOnPrice9 { get; set; }
		bool? ApplyOnPrice10 { get; set; }
		bool? StrictTier { get; set; }
		double? StartRange { get; set; }
		int? State { get; set; }
		string Comment { get; set; }
		ITaxClassEntity TaxClass { get; set; }
		double? TaxRate { get; set; }
		string TaxCountryISOCode { get; set; }
		string TransportName { get; set; }
		int? TransportSpeed { get; set; }
		ShippingTransportType? TransportType { get; set; }
		/// <summary>
		/// There are 36 price slots, Price1VATExcluded to Price36VATExcluded, declared in text
		/// order (1, 10 to 19, 2, 20 to 29, 3, 30 to 36, then 4 to 9), so find a slot by its
		/// number, not by its position in this list.
		/// </summary>
		double? Price1VATExcluded { get; set; }
		double? Price10VATExcluded { get; set; }
		double? Price11VATExcluded { get; set; }
		double? Price12VATExcluded { get; set; }
		double? Price13VATExcluded { get; set; }
		double? Price14VATExcluded { get; set; }
		double? Price15VATExcluded { get; set; }
		double? Price16VATExcluded { get; set; }
		double? Price17VATExcluded { get; set; }
		double? Price18VATExcluded { get; set; }
		double? Price19VATExcluded { get; set; }
		double? Price2VATExcluded { get; set; }
		double? Price20VATExcluded { get; set; }
		double? Price21VATExcluded { get; set; }
		double? Price22VATExcluded { get; set; }
		double? Price23VATExcluded { get; set; }
		double? Price24VATExcluded { get; set; }
		double? Price25VATExcluded { get; set; }
		double? Price26VATExcluded { get; set; }
		double? Price27VATExcluded { get; set; }
		double? Price28VATExcluded { get; set; }
		double? Price29VATExcluded { get; set; }
		double? Price30VATExcluded { get; set; }
		double? Price31VATExcluded { get; set; }
		double? Price32VATExcluded { get; set; }
		double? Price33VATExcluded { get; set; }
		double? Price34VATExcluded { get; set; }
		double? Price35VATExcluded { get; set; }
		double? Price36VATExcluded { get; set; }
		double? Price3VATExcluded { get; set; }
		double? Price4VATExcluded { get; set; }
		double? Price5VATExcluded { get; set; }
		double? Price6VATExcluded { get; set; }
		double? Price7VATExcluded { get; set; }
		double? Price8VATExcluded { get; set; }
		double? Price9VATExcluded { get; set; }
		/// <summary>
		/// There are 36 upper-bound slots, UpRange1 to UpRange36, one for each price slot number;
		/// the list runs 1, 10 to 19, 2, 20 to 29, 3, 30 to 36, then 5 to 9, with UpRange4 declared
		/// last.
		/// </summary>
		double? UpRange1 { get; set; }
	    double? UpRange10 { get; set; }
	    double? UpRange11 { get; set; }
	    double? UpRange12 { get; set; }
	    double? UpRange13 { get; set; }
	    double? UpRange14 { get; set; }
	    double? UpRange15 { get; set; }
	    double? UpRange16 { get; set; }
	    double? UpRange17 { get; set; }
	    double? UpRange18 { get; set; }
	    double? UpRange19 { get; set; }
		double? UpRange2 { get; set; }
	    double? UpRange20 { get; set; }
	    double? UpRange21 { get; set; }
	    double? UpRange22 { get; set; }
	    double? UpRange23 { get; set; }
	    double? UpRange24 { get; set; }
	    double? UpRange25 { get; set; }
	    double? UpRange26 { get; set; }
	    double? UpRange27 { get; set; }
	    double? UpRange28 { get; set; }
	    double? UpRange29 { get; set; }
		double? UpRange3 { get; set; }
	    double? UpRange30 { get; set; }
	    double? UpRange31 { get; set; }
	    double? UpRange32 { get; set; }
	    double? UpRange33 { get; set; }
	    double? UpRange34 { get; set; }
	    double? UpRange35 { get; set; }
	    double? UpRange36 { get; set; }
	    double? UpRange5 { get; set; }
		double? UpRange6 { get; set; }
		double? UpRange7 { get; set; }
		double? UpRange8 { get; set; }
		double? UpRange9 { get; set; }
		double? UpRange4 { get; set; }
		/// <summary>
		/// Each of these two properties holds a single category, not a list.
		/// </summary>
		ICategoryEntity UserAssociatedCategory { get; set; }
		ICategoryEntity UserCategoryExcluded { get; set; }
		string ZipCodeFilter { get; set; }
		bool? GeoZone { get; set; }
		/// <summary>
		/// With no setter, the country set can't be replaced as a whole; AddCountry is the only
		/// member here that adds to it.
		/// </summary>
		ICountryEntity[] CountryArray { get; }
		void AddCountry(ICountryEntity country);
		int? Position { get; set; }
	}
}
