/*
 * Declares the serializable compute-mode entity for discount rules. It exposes the mode codes as
 * integer constants and binds DiscountRuleComputeModeValidator through the ServiceValidator
 * attribute, and its internal parameterless constructor lets the service layer create instances
 * for serialization.
 */
namespace Ox.CommonApplicationServices
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using Ox.Sys.ModelException;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.Sys.OxServices.Entity.Serialization;
	using Ox.CommonApplicationServices.Contracts;

    /// <summary>
    /// 	<para>---------------------------------------------------------------------</para>
    /// 	<para> Class				: DiscountRuleComputeModeEntity</para>
    /// 	<para> Base Class			: </para>
    /// 	<para> Generation date (yyyy-MM-dd) : 2012-02-15 at 14:20</para>
    /// 	<para>---------------------------------------------------------------------</para>
    /// </summary>
    [
    Serializable(),
    XmlRoot("DiscountRuleComputeMode"),
    ServiceValidator(typeof(DiscountRuleComputeModeValidator)),
    TypeConverter(typeof(ExpandableObjectConverter)),
    ]
    public class DiscountRuleComputeModeEntity : ValnetiaEntity, IDiscountRuleComputeModeEntity
    {
        #region Discount Modes consts

        // (cf. MappedEnumFieldConverter)
        public const int cst_Ignore = -1;
        /// <summary>
        /// These are public const values, so their numbers are copied into any assembly compiled
        /// against them, and renumbering one means recompiling those callers.
        /// </summary>
        public const int cst_Fixed = 0;
        public const int cst_RelativePercent = 1;
        public const int cst_Relative = 2;
        /// <summary>
        /// The unitary modes mirror the first three at an offset of 3: Fixed 0 becomes UnitaryFixed
        /// 3, RelativePercent 1 becomes 4 and Relative 2 becomes 5.
        /// </summary>
        public const int cst_UnitaryFixed = 3;
        public const int cst_UnitaryRelativePercent = 4;
        public const int cst_UnitaryRelative = 5;


        #endregion Discount Modes consts

        #region DiscountRuleComputeMode constructors

        /// <summary>
        /// do nothing for service serialization/deserialization 
        /// </summary>
        internal DiscountRuleComputeModeEntity()
        {
        }
        #endregion DiscountRuleComputeMode constructors
    }
}
