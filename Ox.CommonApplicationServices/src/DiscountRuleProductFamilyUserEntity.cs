/*
 * Reuses the whole custom-price entity, with its rule, user and family links, under its own XML
 * root name and interface and with the same validator; it adds no members.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    [Serializable()]
    [XmlRoot("DiscountRuleProductFamilyUser")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(DiscountRuleProductFamilyCustomPriceValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DiscountRuleProductFamilyUserEntity : DiscountRuleProductFamilyCustomPriceEntity , IDiscountRuleProductFamilyUserEntity
    {
    }
}
