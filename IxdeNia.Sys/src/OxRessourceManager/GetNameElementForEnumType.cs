/*
 * Names enum resource entries: accepts any owner type and keys each member by its declaring type's
 * full name plus the member name.
 */
using System.Reflection;

namespace IxdeNia.Sys.OxRessourceManager
{
	sealed internal class GetNameElementForEnumType : IGetNameElementRessource
	{
		#region IGetNameElementRessource comportement par défaut pour un type d'énumération.

		public bool IsCanGetNameElementByType(System.Type ownerRessource)
		{	return true;	}

		public string GetNameElementByAssembly(Assembly ownerRessource, AssemblyRessourceInfosType infosType)
		{	throw new ITCNotImplementedException();	}

		/// <summary>
		/// For example, member Red of enum A.Color yields "A.Color.Red".
		/// </summary>
		public string GetNameElementByType(MemberInfo memberInfo)
		{	return memberInfo.DeclaringType.FullName + "." + memberInfo.Name;	}

		#endregion
	}
}
