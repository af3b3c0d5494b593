using Ox.Sys;
using System;


namespace Ox.CallBackLibrary.Rules
{
    /// <summary>
    /// Indique qu'une classe correspond à la contrat entre le client winwform et le contexte CallBackLibrary
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    sealed class ContractContextCallBackLibraryAttribute : OxBaseAttribute
    {
    }
}
