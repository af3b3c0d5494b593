/*
 * Marks an assembly with callbacks tied to an application version; an assembly may carry several.
 * GetCallBacks reads these from the controller's entry assembly. It keeps those above the current
 * database version and up to the final one, builds their callback instances, and returns them
 * sorted by the base comparison. It returns null when no attributes are found.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Data.VerX
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
	public sealed class OxDbVerxCallBackAttribute : _AbstractDbVerxCallBackAttribute
	{
		#region " Fields  "

		private ICustomAttributeProvider _MetaData;

		#endregion

		#region " Builders "

		public static List<KeyValuePair<Version, IOxDbVersXCallBack[]>> GetCallBacks(IOxDbVerXControler verxController)
		{
			OxDbVerxCallBackAttribute[] tabAttributes = StandardAttributeUtils.GetCustomAttributes
				<OxDbVerxCallBackAttribute, Assembly>(verxController.EntryAssembly, true);

			if (CollectionUtils.IsElementArray(tabAttributes))
			{
				Dictionary<Version, IOxDbVersXCallBack[]> newCollec = new Dictionary<Version, IOxDbVersXCallBack[]>();
				foreach (OxDbVerxCallBackAttribute curAttribute in tabAttributes)
				{
					// Set before NewVerxCallBackInstances runs, so the MetaData override returns
					// the assembly by then.
					curAttribute._MetaData = verxController.EntryAssembly;

					bool low = ClassUtils.CompareVersion(verxController.SignificantVersion, verxController.CurrentDbVersion, curAttribute.AppVers) < 0;
					bool high = ClassUtils.CompareVersion(verxController.SignificantVersion, verxController.FinalDbVers, curAttribute.AppVers) >= 0;

					// Example: current 1.2 and final 1.5 keep 1.3, since 1.2 < 1.3 and 1.5 >= 1.3.
					// They skip 1.2 because low fails, and skip 1.6 because high fails.
					if (low && high)
					{
						IOxDbVersXCallBack[] newInsstance = curAttribute.NewVerxCallBackInstances();
						// Only in-range attributes are checked, so two with the same version throw
						// only when that version is selected.
						if (newCollec.ContainsKey(curAttribute.AppVers))
						{
							throw new OxDbVersXCallBackAttributeException("Duplicate version : " + curAttribute.AppVers.ToString());
						}

						newCollec.Add(curAttribute.AppVers, newInsstance);
					}
				}

				List<KeyValuePair<Version, IOxDbVersXCallBack[]>> orderList =
					new List<KeyValuePair<Version, IOxDbVersXCallBack[]>>(newCollec);

				// Dictionary order is undefined, so the sort is what gives callers the version
				// sequence.
				orderList.Sort(new Comparison<KeyValuePair<Version, IOxDbVersXCallBack[]>>(_AbstractDbVerxCallBackAttribute.Comparison));

				return orderList;
			}

			// When attributes exist but none is in range, the result is an empty list instead.
			return null;
		}

		public OxDbVerxCallBackAttribute(String version, params Type[] types)
			: base(version, types)
		{
		}

		#endregion

		#region " Class Hiding Members "

		protected override ICustomAttributeProvider MetaData
		{
			get { return _MetaData; }
		}

		#endregion
	}

	[Serializable]
	public class OxDbVersXCallBackAttributeException : OxTechnicalException
	{
		#region " Constructor "
		public OxDbVersXCallBackAttributeException()
		{
		}

		public OxDbVersXCallBackAttributeException(String message)
			: base(message)
		{
		}

		public OxDbVersXCallBackAttributeException(String message, Exception inner)
			: base(message, inner)
		{
		}

		protected OxDbVersXCallBackAttributeException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
	}
}
