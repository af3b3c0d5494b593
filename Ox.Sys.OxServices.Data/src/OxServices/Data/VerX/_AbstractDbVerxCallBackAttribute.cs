/*
 * Base attribute that pairs an application version with callback types and turns those types into
 * IOxDbVersXCallBack instances on demand, in declaration order. Comparison orders
 * version-to-callback pairs by ascending version.
 */
#region using

using System;
using System.Collections.Generic;
using Ox.Sys.OxComponentModel;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

#endregion

#region using Interfaces

using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Interfaces;

#endregion

namespace Ox.Sys.OxServices.Data.VerX
{
	[Serializable]
	public abstract class _AbstractDbVerxCallBackAttribute : OxBaseAttribute
	{
		private static readonly Type _ContratCallBack = typeof (IOxDbVersXCallBack);

		#region Comparison

		/// <summary>
		/// Sort comparer on the Version key only: 1.2 sorts before 1.10 because the parts compare
		/// numerically, and equal versions tie at 0.
		/// </summary>
		internal static int Comparison(
			KeyValuePair<Version, IOxDbVersXCallBack[]> x,
			KeyValuePair<Version, IOxDbVersXCallBack[]> y)
		{
			return x.Key.CompareTo(y.Key);
		}

		#endregion
		#region properties

		private Type[] callBacks;
		private Version appVersion;

		public static Type ContratCallBack
		{
			get { return _ContratCallBack; }
		}

		public Type[] CallBacks
		{
			get { return callBacks; }
		}

		public Version AppVers
		{
			get { return appVersion; }
		}

		protected abstract ICustomAttributeProvider MetaData { get; }

		#endregion

		#region internal

		/// <summary>
		/// Creates one instance per type, in order; the first type that fails the interface check
		/// or cannot be built aborts the whole call, and every failure surfaces as
		/// OxDbVersXCallBackAttributeException.
		/// </summary>
		internal IOxDbVersXCallBack[] NewVerxCallBackInstances()
		{
			List<IOxDbVersXCallBack> result = new List<IOxDbVersXCallBack>(callBacks.Length);

			foreach (Type t in callBacks)
			{
				try
				{
					if (!ClassUtils.CheckInterface(t, _ContratCallBack, false)) throw new OxDbVersXCallBackAttributeException("Invalide type " + t.FullName + ". Not implemented " + _ContratCallBack.FullName);
					result.Add((IOxDbVersXCallBack) ClassUtils.NewInstance(t));
				}
				catch(OxDbVersXCallBackAttributeException oe)
				{
					throw oe;
				}
				catch (Exception e)
				{
					throw new OxDbVersXCallBackAttributeException(e.Message, e);
				}
			}

			return result.ToArray();
		}

		#endregion

		protected  _AbstractDbVerxCallBackAttribute(string version, params Type[] types)
		{
			// The version is parsed before the types are checked, so a malformed version string
			// throws first.
			appVersion = new Version(version);

			// The types are rejected when CollectionUtils.IsElementArray returns false; the
			// message reports them as empty.
			if (!CollectionUtils.IsElementArray(types))
			{
				throw new OxArgumentNullException("types is Empty");
			}

			callBacks = types;
		}
	} // _AbstractDbVerxCallBackAttribute
}
