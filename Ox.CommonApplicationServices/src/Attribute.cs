/*
 * Holds one product attribute entry: a displayed text, a code, a code method, a product attribute
 * type and five price slots of type PriceVATModeEntity. Each public property reads and writes its
 * backing field directly, with no checks. The explicit IAttribute price properties forward to the
 * public ones, casting on the way in. The price slots exist only when the constructAll constructor
 * was used with true, or after a price is assigned.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Informations Anchor.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public sealed class Attribute : BaseEntity, IAttribute
	{
		//constructor
        internal Attribute()
        : base()
		{
        }

		/// <summary>
		/// With constructAll true, all five price objects are created up front; with false, this
		/// matches the parameterless constructor and every price stays null until assigned.
		/// </summary>
		internal Attribute(bool constructAll)
		{

			if (constructAll)
			{
				this.price = new PriceVATModeEntity();		
				this.price1 = new PriceVATModeEntity();		
				this.price2 = new PriceVATModeEntity();		
				this.price3 = new PriceVATModeEntity();		
				this.price4 = new PriceVATModeEntity();		
			}
		} 

		#region Properties

		/// <summary>
		/// Designation of an attribute.
		/// </summary>
		public string DisplayedText
		{
			get
			{
				return displayedText;
			}
			set
			{
				displayedText = value;
			}
		}

		public string AttributeCode
		{
			get
			{
				return attributeCode;
			}
			set
			{
				attributeCode = value;
			}
		}

		[IgnoreServicePropertyInfos]
		public AttributeCodeMethod AttributeCodeMethod
		{
			get
			{
				return this.codeMethod;
			}
			set
			{
				this.codeMethod = value;
			}
		}

		[IgnoreServicePropertyInfos]
		public ProductAttributeType AttributeProductType
		{
			get
			{
				return this.attributeProductType;
			}
			set
			{
				this.attributeProductType = value;
			}
		}

		[IgnoreServicePropertyInfos]
		public PriceVATModeEntity Price
		{
			get
			{
				return this.price;
			}
			set
			{
				this.price = value;
			}
		}

		[IgnoreServicePropertyInfos]
		public PriceVATModeEntity Price1
		{
			get
			{
				return this.price1;
			}
			set
			{
				this.price1 = value;
			}
		}

		[IgnoreServicePropertyInfos]
		public PriceVATModeEntity Price2
		{
			get
			{
				return this.price2;
			}
			set
			{
				this.price2 = value;
			}
		}

		[IgnoreServicePropertyInfos]
		public PriceVATModeEntity Price3
		{
			get
			{
				return this.price3;
			}
			set
			{
				this.price3 = value;
			}
		}

		[IgnoreServicePropertyInfos]
		public PriceVATModeEntity Price4
		{
			get
			{
				return this.price4;
			}
			set
			{
				this.price4 = value;
			}
		}

		/// <summary>
		/// Setters cast the interface value to the concrete type, so null passes through as null,
		/// but any other IPriceVATModeEntity implementation throws InvalidCastException. The same
		/// holds for Price1 to Price4 below.
		/// </summary>
		IPriceVATModeEntity IAttribute.Price
		{
			get
			{
				return this.Price;
			}
			set
			{
				this.Price = (PriceVATModeEntity)value;
			}
		}
		IPriceVATModeEntity IAttribute.Price1
		{
			get
			{
				return this.Price1;
			}
			set
			{
				this.Price1 = (PriceVATModeEntity)value;
			}
		}
		IPriceVATModeEntity IAttribute.Price2
		{
			get
			{
				return this.Price2;
			}
			set
			{
				this.Price2 = (PriceVATModeEntity)value;
			}
		}
		IPriceVATModeEntity IAttribute.Price3
		{
			get
			{
				return this.Price3;
			}
			set
			{
				this.Price3 = (PriceVATModeEntity)value;
			}
		}

		IPriceVATModeEntity IAttribute.Price4
		{
			get
			{
				return this.Price4;
			}
			set
			{
				this.Price4 = (PriceVATModeEntity)value;
			}
		}

		#endregion

		
		private string displayedText;
		private string attributeCode;
		private AttributeCodeMethod codeMethod;
		private ProductAttributeType attributeProductType;
		/// <summary>
		/// These five fields are null unless the constructor received true or a setter filled them,
		/// so callers of Price to Price4 must allow for null.
		/// </summary>
		private PriceVATModeEntity price;
		private PriceVATModeEntity price1;
		private PriceVATModeEntity price2;
		private PriceVATModeEntity price3;
		private PriceVATModeEntity price4;

		

	}

	
}
