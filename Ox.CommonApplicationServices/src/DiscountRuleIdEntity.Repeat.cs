namespace Ox.CommonApplicationServices
{
	using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    using Ox.Sys.ModelException;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.Sys.OxServices.Entity.Serialization;
	using Ox.CommonApplicationServices.Contracts;

	/// <summary>
    /// 	<para>---------------------------------------------------------------------</para>
	/// 	<para> Class				: DiscountRuleIdEntity</para>
	/// 	<para> Base Class			: ValnetiaEntity</para>
	/// 	<para> Generation date (yyyy-MM-dd) : 2008-04-03 at 16:43</para>
	/// 	<para>---------------------------------------------------------------------</para>
    /// </summary>
    /// 
    /// <resume>Entity for Implements ID in table T_DISCOUNT_RULE</resume>
    ///
    [
    Serializable(),
    XmlRoot("DiscountRuleId"),
    ServiceValidator(typeof(DiscountRuleIdValidator)),
    TypeConverter(typeof(ExpandableObjectConverter)),
    ]
    public class DiscountRuleIdEntity : ValnetiaEntity, IDiscountRuleIdEntity
    {
        #region DiscountRuleId constructors

        /// <summary>
        /// do nothing for service serialization/deserialization 
        /// </summary>
        internal DiscountRuleIdEntity()
        {
        }
        #endregion DiscountRuleId constructors
    }
}
