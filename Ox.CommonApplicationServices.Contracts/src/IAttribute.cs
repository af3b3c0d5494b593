/*
 * Defines an attribute entity, serialized under the XML root name Attribute. It holds display
 * text, a code and its code method, a product type and five price slots.
 */
using System;
using System.Xml.Serialization;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;


namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRootAttribute("Attribute")]
    public interface IAttribute : IEntity
    {
        #region Properties

        string DisplayedText { get; set;}

        string AttributeCode { get; set; }

        AttributeCodeMethod AttributeCodeMethod { get; set; }

        ProductAttributeType AttributeProductType { get; set; }

        /// <summary>
        /// Each of the five slots, Price through Price4, is a separate IPriceVATModeEntity.
        /// </summary>
        IPriceVATModeEntity Price { get; set; } 
        IPriceVATModeEntity Price1 { get; set; }
        IPriceVATModeEntity Price2 { get; set; }
        IPriceVATModeEntity Price3 { get; set; }
        IPriceVATModeEntity Price4 { get; set; }


        #endregion
    }
}
