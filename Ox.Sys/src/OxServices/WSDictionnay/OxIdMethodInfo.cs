/*
 * Pairs a web method description with an OxId and keeps its identifier, group id and a text form
 * built as "[group:oxId]", for example "[12:4]" for group 12 and OxId 4. ToString and GetHashCode
 * both come from that text, while Equals stays inherited.
 */
using System;
using System.Diagnostics;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	[Serializable]
	[DebuggerDisplay("OxId={OxId}; OxGroupId={OxGroupId}; Identifier={Identifier}; OxIdentifier={OxIdentifier}")]
	public sealed class OxIdMethodInfo : ITCMarshalByRefObject, IOxIdMethodInfo
	{
		private IOxWSMethodInfos methodInfos;
		private int oxId;
		private string oxIdentifier;
		private int oxGroupeId;
		private int identifier;

		private OxIdMethodInfo(int identifier, int oxGroupeId, int oxId)
		{
			this.oxGroupeId = oxGroupeId;
			this.oxId = oxId;
			// Built once here and never changed, so ToString and GetHashCode stay stable for the
			// object's life.
			this.oxIdentifier = STRUtils.Format("[{0}:{1}]", this.oxGroupeId, this.oxId);
			this.identifier = identifier;
		}

		/// <summary>
		/// The explicit oxId replaces the method's own OxId; identifier and group id still come
		/// from methodInfos.
		/// </summary>
		public OxIdMethodInfo(IOxWSMethodInfos methodInfos, int oxId)
			: this(methodInfos.Identifier, methodInfos.OxGroupId, oxId)
		{
			this.methodInfos = methodInfos;
		}

		/// <summary>
		/// All three values come from methodInfos, so the text form matches that method's own group
		/// and OxId.
		/// </summary>
		public OxIdMethodInfo(IOxWSMethodInfos methodInfos)
			: this(methodInfos.Identifier, methodInfos.OxGroupId, methodInfos.OxId)
		{
			this.methodInfos = methodInfos;
		}

		public int OxGroupId
		{
			get { return oxGroupeId; }
		}

		public int OxId
		{
			get { return oxId; }
		}

		public int Identifier
		{
			get { return identifier; }
		}

		public string OxIdentifier
		{
			get { return oxIdentifier; }
		}

		public IOxWSMethodInfos WSMethodInfos
		{
			get { return methodInfos; }
		}

		public override int GetHashCode()
		{
			return oxIdentifier.GetHashCode();
		}

		public override string ToString()
		{
			return oxIdentifier;
		}
	}
}
