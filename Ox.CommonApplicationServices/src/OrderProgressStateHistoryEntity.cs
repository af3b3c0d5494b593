using System;
using System.Xml.Serialization;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Customer of he OrderProgressState for logging customer Order Progress State History
	/// </summary>
	[Serializable]
	[XmlRoot("OrderProgressStateHistory")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class OrderProgressStateHistoryEntity : ValnetiaEntity, IOrderProgressStateHistoryEntity
	{
		/// <summary>
		/// H_OrderProgressState ID as generate in database
		/// </summary>
		public Int32? ID
		{
			// Nullable because the database generates this id. It stays null until the row is
			// stored.
			get { return iD; }
			set { iD = value; }
		}

		/// <summary>
		/// Code of the OrderProgressState
		/// </summary>
		public System.String Code
		{
			get { return code; }
			set { code = value; }
		}		

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		public System.String ProgressStateNameEN
		{
			// The six per-language names sit beside ProgressStateName, which holds the name for
			// the current language.
			get { return progressStateNameEN; }
			set { progressStateNameEN = value; }
		}

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		public System.String ProgressStateNameES
		{
			get { return progressStateNameES; }
			set { progressStateNameES = value; }
		}

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		public System.String ProgressStateNameIT
		{
			get { return progressStateNameIT; }
			set { progressStateNameIT = value; }
		}
		
		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		public System.String ProgressStateNameNL
		{
			get { return progressStateNameNL; }
			set { progressStateNameNL = value; }
		}

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		public System.String ProgressStateNameDE
		{
			get { return progressStateNameDE; }
			set { progressStateNameDE = value; }
		}

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		public System.String ProgressStateNameCA
		{
			get { return progressStateNameCA; }
			set { progressStateNameCA = value; }
		}

		/// <summary>
		/// Color of the OrderProgressState
		/// </summary>
		public System.String Color
		{
			get { return color; }
			set { color = value; }
		}

		/// <summary>
		/// Customer OrderID
		/// </summary>
		public System.Int32 OrderID
		{
			// Non-nullable, so an unset order id reads as 0.
			get { return orderID; }
			set { orderID = value; }
		}

		/// <summary>
		/// Date when the OrderProgressState is log
		/// </summary>
		public System.DateTime Date
		{
			// Non-nullable, so an unset date reads as DateTime.MinValue.
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		public System.String ProgressStateName
		{
			get { return progressStateName; }
			set { progressStateName = value; }
		}

		/// <summary>
		/// free comment when Order is locked
		/// </summary>
		public System.String Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		/// <summary>
		/// old LogState published; has no sense anymore
		/// </summary>
		public bool Published
		{
			// Per the existing comment, Published no longer carries meaning but is still kept as a
			// member.
			get { return published; }
			set { published = value; }
		}

		/// <summary>
		/// userfile for the progress
		/// </summary>
		public System.String FileAttachment
		{
			get { return fileAttachment; }
			set { fileAttachment = value; }
		}

		/// <summary>
		/// Internal constructor. Every field keeps its default: null strings, 0, DateTime.MinValue
		/// and false.
		/// </summary>
		internal OrderProgressStateHistoryEntity()
		{
		}

		/// <summary>
		/// H_OrderProgressState ID as generate in database
		/// </summary>
		private System.Int32? iD;

		/// <summary>
		/// Code of the OrderProgressState
		/// </summary>
		private System.String code;

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		private System.String progressStateNameEN;

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		private System.String progressStateNameES;

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		private System.String progressStateNameIT;

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		private System.String progressStateNameNL;

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		private System.String progressStateNameDE;

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		private System.String progressStateNameCA;

		/// <summary>
		/// Color of the OrderProgressState
		/// </summary>
		private System.String color;

		/// <summary>
		/// Customer OrderID
		/// </summary>
		private System.Int32 orderID;

		/// <summary>
		/// Date when the OrderProgressState is log
		/// </summary>
		private System.DateTime date;

		/// <summary>
		/// Name of the OrderProgressState for this language
		/// </summary>
		private System.String progressStateName;

		/// <summary>
		/// free comment when Order is locked
		/// </summary>
		private System.String comment;

		/// <summary>
		/// old LogState published; has no sense anymore
		/// </summary>
		private bool published;

		/// <summary>
		/// userfile for the progress
		/// </summary>
		private System.String fileAttachment;
	}

}
