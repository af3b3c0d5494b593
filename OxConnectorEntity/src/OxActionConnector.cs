/*
 * Wraps an ITCGuidMethodBase built from, or handed in for, a reflected method, and forwards
 * naming, description, identity, ordering and equality to it. Disposal frees the wrapped object
 * only when it is not persistent, then always runs base disposal.
 */
using System;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace OxConnectorEntity
{
	public sealed class OxActionConnector : OxInnerActionConnector, IOxActionConnector
	{
		#region constructors

		/// <summary>
		/// Use only for non persistant ITCactionConnector ins
		/// </summary>
		internal OxActionConnector(ITCGuidMethodBase<IOxActionConnector> identifMethod, ReleaseBehaviorTag releaseBehavior)
			: base(releaseBehavior)
		{
			// Stores the given wrapper as is, so its own IsPersistant flag later decides whether
			// disposal frees it.
			this.identifMethod = identifMethod;
		}

		/// <summary>
		/// Always intanciate an OxActionConnector object
		/// </summary>
		public OxActionConnector(MethodBase method, ReleaseBehaviorTag releaseBehavior)
			: base(releaseBehavior)
		{
			// Always builds a fresh wrapper from the reflected method.
			identifMethod = new ITCGuidMethodBase<IOxActionConnector>(method);
		}

		#endregion

		#region private vars

		ITCGuidMethodBase<IOxActionConnector> identifMethod;

		#endregion

		#region Explicite Dispose
		protected override void ExpliciteDispose()
		{
			// The finally block makes base disposal run even if freeing the wrapper throws.
			try
			{
				// A persistent wrapper is left intact; a non-persistent one goes to FreeAndNull by
				// ref, so the field can be cleared.
				if (!identifMethod.IsPersistant)
					ClassUtils.FreeAndNull(ref identifMethod);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region IOxActionConnector Membres

		public override string Name
		{
			get { return identifMethod.Name ; }
		}

		public override string Caption
		{
			get { return identifMethod.Caption; }
		}

		public bool IsPersistant
		{
			// Reports false whatever the wrapped object's own IsPersistant value is.
			get { return false; }
		}

		public MemberInfo AboutMember
		{
			get { return identifMethod.AboutMember; }
		}

		public string Description
		{
			get { return identifMethod.Description; }
		}

		#endregion

		#region IITCEquatable Membres

		public Guid Id
		{
			get { return identifMethod.Id; }
		}

		public int CompareTo(object obj)
		{
			return identifMethod.CompareTo(obj);
		}
		public bool Equals(IOxActionConnector other)
		{
			return identifMethod.Equals(other);
		}

		public int CompareTo(IOxActionConnector other)
		{
			return identifMethod.CompareTo(other);
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Equals and GetHashCode both delegate to the same wrapper, so equal connectors give equal
		/// hashes.
		/// </summary>
		public override bool Equals(object obj)
		{
			return identifMethod.Equals(obj);
		}

		public override int GetHashCode()
		{
			return identifMethod.GetHashCode();
		}

		#endregion

	}
}
