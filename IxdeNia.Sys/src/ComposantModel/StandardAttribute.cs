/*
 * Attribute types that extend the standard component-model attributes only to carry the
 * IITCAttribute marker, plus a collection display attribute that keeps a display name and a
 * separate display value.
 */
using System.ComponentModel;
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ComposantModel
{
	[AttributeUsage(AttributeTargets.All)]
	public class ITCCategoryAttribute : CategoryAttribute, IITCAttribute
	{
		public ITCCategoryAttribute()                         { }
		public ITCCategoryAttribute(string category) : base(category) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public class ITCDescriptionAttribute : DescriptionAttribute, IITCAttribute
	{
		public ITCDescriptionAttribute()                          { }
		public ITCDescriptionAttribute(string description) : base(description) { }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
	public class ITCDisplayNameAttribute : DisplayNameAttribute, IITCAttribute
	{
		public ITCDisplayNameAttribute(string displayName)  : base(displayName) {}
		public ITCDisplayNameAttribute() { }
	}

	/// <summary>
	/// The public constructor sets name and value to the same text. The protected one leaves both
	/// null, so a derived class such as ITCSRDisplayNameCollectionAttribute can store a resource
	/// key in DisplayValue and compute DisplayName from it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class ITCDisplayValueCollectionAttribute : ITCBaseAttribute, IITCDisplayValueAttribute
	{
		private string displayName;
		private string displayValue;

		protected string DisplayValue { get { return displayValue; } set { displayValue = value; }	} 
		public virtual string DisplayName { get { return displayName; }	 set { displayName = value; } }

		protected ITCDisplayValueCollectionAttribute()
		{
		} //ITCDisplayValueCollectionAttribute

		public ITCDisplayValueCollectionAttribute(string displayName)
		{
			this.displayName = displayName;
			this.displayValue = displayName;
		} //ITCDisplayValueCollectionAttribute


	} //ITCDisplayValueCollectionAttribute

}
