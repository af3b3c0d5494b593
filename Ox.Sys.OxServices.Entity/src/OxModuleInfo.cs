/*
 * Describes a module identified by a string code, with an optional numeric id, and bases
 * comparison, equality, hashing and text on the code alone. Every copy and clone method goes
 * through Copy(bool), which builds a new instance carrying the code only when asked and never the
 * OxId.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxServices.Contracts;

using System.Security;
using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Entity
{

    [XmlRoot("ModuleInfo")]
	[Serializable()]
	public sealed class OxModuleInfo
		:AbstractIdentifInstance<string,_IOxModuleInfo>,_IOxModuleInfo
	{
		#region Fields
		private int? oxId;
		#endregion

		#region Ctor
		public OxModuleInfo()
		{}
		
		public OxModuleInfo( string code)
			:base(code)
		{}	
		#endregion
		
		#region Properties
		public int? OxId { get {return oxId; }  [ReflectionPermission(SecurityAction.Assert , Flags=ReflectionPermissionFlag.MemberAccess)]set {oxId = value; } }
		/// <summary>
		/// Reads the base Id and writes it through SetId.
		/// </summary>
		public string Code { get {return Id; } [ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]set {SetId(@value); } }		
		#endregion

		#region Object Overrides
		/// <summary>
		/// string.CompareTo is culture-sensitive, so the ordering of codes follows the current
		/// culture.
		/// </summary>
		protected sealed override int DoCompareTo(string other)
		{
			return this.Id.CompareTo(other);
		}

		protected sealed override bool DoEquals(string other)
		{
			return this.Id.Equals(other);
		}

		protected sealed override int DoGetHashCode()
		{
			return this.Id.GetHashCode();
		}

		protected sealed override string DoToString()
		{
			return this.Id.ToString();
		}
		#endregion 
		
		/// <summary>
		/// With copyId false the result has neither a code nor an OxId, so Clone(false) yields an
		/// empty OxModuleInfo.
		/// </summary>
		public IOxModuleInfo Copy(bool copyId)
		{
			OxModuleInfo info = new OxModuleInfo();			
			if(copyId)
			{
				info.Code = this.Code;
			}
			return info;
		}
		
		#region IOxModuleInfo implementations
		public IOxModuleInfo Copy()
		{
			return this.Copy(true);
		}
		
		#endregion
		
		#region ICloneable Membres

		public object Clone()
		{
			return this.Copy(true);
		}

		#endregion
		
		#region IITCloneable<IOxModuleInfo> Membres

		public object Clone(bool copyId)
		{
			return this.Copy(copyId);
		}

		#endregion	
	}
}
