/*
 * Extends ValnetiaData with Created and Modified timestamps and a nullable Uploaded timestamp to
 * satisfy IInfosData. Each constructor forwards to the matching ValnetiaData constructor.
 */
using System;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;


namespace Ox.CRUDServices
{
	public abstract class ValnetiaInfosData : ValnetiaData, IInfosData
	{
		public virtual DateTime Created
		{
			get { return mhCreated; }
			set { mhCreated = value; }
		}
		private DateTime mhCreated;


		public virtual DateTime Modified
		{
			get { return mhModified; }
			set { mhModified = value; }
		}
		private DateTime mhModified;


		/// <summary>
		/// Unlike Created and Modified, which default to DateTime.MinValue, Uploaded stays null
		/// until it is set.
		/// </summary>
		public virtual DateTime? Uploaded
		{
			get { return mhUploaded; }
			set { mhUploaded = value; }
		}
		private DateTime? mhUploaded;

        protected ValnetiaInfosData(IInfosData data)
            : base(data)
		{
		}

		protected ValnetiaInfosData(int id)
			: base(id)
		{
		}

		protected ValnetiaInfosData()
		{
		}

		protected ValnetiaInfosData(IWSIdentity identity)
			: base(identity)
		{
		}
	}


}
