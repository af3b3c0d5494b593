/*
 * Persistable record of a component's database version state: a Guid, name and description taken
 * from the component's metadata, plus the current and previous database versions. Each mapped
 * version string is kept in step with its parsed Version, so values loaded through the field
 * mapping and values set by DoApplyVersion agree. The Guid string is the base id, while the
 * integer primary key is stored apart from it.
 */
#region usings

using System;
using System.ComponentModel;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

#endregion

namespace Ox.Sys.OxServices.Data.VerX
{
	#region using Interfaces

	using IxdeNia.Sys.Interfaces;

	#endregion

	#region AbstractDataVersX2

	[Serializable]
	public abstract class AbstractDataVersX2 : ITCStringIdInstanceComparer<_IDataVersX2>, IDataVersX2
	{
		private int oxId;

		private string currentDbVersion;
		private string latestDbVersion;

		private Version _DbLastVersion;
		private Version _DbCurrentVersion;

		[NonSerialized] private object syncRoot = new object();

		private Guid _UID;

		public abstract void ApplyVersion(Version finalVersion);

		/// <summary>
		/// Makes finalVersion current and moves the old current version into the previous slot, but
		/// only when finalVersion is strictly newer: with current 1.2, applying 1.3 leaves latest
		/// 1.2 and current 1.3, while applying 1.2 or 1.1 throws and changes nothing.
		/// </summary>
		protected void DoApplyVersion(Version finalVersion)
		{
			if (ClassUtils.CompareVersion(SignificantVersion.All, _DbCurrentVersion, finalVersion) >= 0)
				throw new OxTechnicalException("finalVersion <= currentDbVersion");

			// The string fields and the parsed DbLastVersion and DbCurrentVersion are updated
			// together.
			latestDbVersion = currentDbVersion;
			_DbLastVersion = _DbCurrentVersion;
			currentDbVersion = finalVersion.ToString();
			_DbCurrentVersion = finalVersion;
		}


		protected virtual void SetInfosMetaData(IComponentVerX component)
		{
			SetInfosMetaData(component.MetaData);
		}

		/// <summary>
		/// Copies identity and descriptive fields from the provider's attributes; the id becomes
		/// the Guid's string form.
		/// </summary>
		private void SetInfosMetaData(ICustomAttributeProvider provider)
		{
			_UID = StandardAttributeUtils.GetGuid(provider);

			SetId(_UID.ToString());

			MetaName = MetaDataUtils.GetMetadataName(provider);
			Description = StandardAttributeUtils.GetDescription(provider);
		}

		#region builder

		protected AbstractDataVersX2(IComponentVerX component) : base(StringIdComparerType.IgnoreCase)
		{
			SetInfosMetaData(component);
		}

		#endregion

		#region Construtor

		protected AbstractDataVersX2() : base(StringIdComparerType.IgnoreCase)
		{
		}

		protected AbstractDataVersX2(string guid) : base(StringIdComparerType.IgnoreCase)
		{
			Guid = guid;
		}

		#region _DataVersX2

		[Browsable(false)]
		public Version DbLastVersion
		{
			get { return _DbLastVersion; }
		}

		[Browsable(false)]
		public Version DbCurrentVersion
		{
			get { return _DbCurrentVersion; }
		}

		#endregion

		#endregion

		#region _FieldsMapping

		[FieldMapping]
		public virtual string CurrentDbVersion
		{
			get { return currentDbVersion; }
			set
			{
				currentDbVersion = value;
				_DbCurrentVersion = new Version(value);
			}
		}

		[FieldMapping]
		public virtual string LatestDbVersion
		{
			get { return latestDbVersion; }
			// Same parsing rule as CurrentDbVersion, here for the previous version.
			set
			{
				latestDbVersion = value;
				_DbLastVersion = new Version(value);
			}
		}

		[FieldMapping]
		public virtual string MetaName { get; set; }

		[FieldMapping(SegmentedKey = true)]
		public virtual string Guid
		{
			get { return Id; }
			// The id is stored first, then the same string is parsed into UID, so both always come
			// from one value.
			set
			{
				SetId(value);
				_UID = new Guid(value);
			}
		}

		[FieldMapping]
		public virtual string Description { get; set; }

		#endregion
		protected override int ExtendCompareTo(object obj)
		{
			return UID.CompareTo(obj);
		}

		/// <summary>
		/// The cast expects a Guid, the only type ExtendSupportedType accepts.
		/// </summary>
		protected override bool ExtendEquals(object obj)
		{
			return ((Guid) obj).Equals(UID);
		}

		#region _IITCObject

		protected override bool ExtendSupportedType(object obj)
		{
			return obj is Guid;
		}

		#endregion

		#region _IITCDataSyncRoot

		[Browsable(false)]
		public object SyncRoot
		{
			get
			{
				// syncRoot is not serialized, so it is null after deserialization; CompareExchange
				// installs a new object only while the field is still null, so concurrent first
				// callers all get the same one.
				if (syncRoot == null)
					System.Threading.Interlocked.CompareExchange(ref syncRoot, new object(), null);
				return syncRoot;
			}
		}

		#endregion
		#region _IITCSyncClasse

		[Browsable(false)]
		public bool IsSynchronized
		{
			get { return true; }
		}

		#endregion
		#region _Id

		[Browsable(false)]
		public Guid UID
		{
			get { return _UID; }
		}

		#endregion

		#region _IData

		/// <summary>
		/// ValnetiaId and the explicit IData.Id read and write the same field, mapped to the
		/// primary key column ID.
		/// </summary>
		[FieldMapping("ID", PrimaryKey = true)]
		[Browsable(false)]
		public int ValnetiaId
		{
			get { return oxId; }
			set { oxId = value; }
		}

		int IData.Id
		{
			get { return oxId; }
			set { oxId = value; }
		}

		#endregion
	}

	#endregion
}
