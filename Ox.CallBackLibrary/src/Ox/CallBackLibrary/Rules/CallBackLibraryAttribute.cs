using Ox.Sys;
using System;

namespace Ox.CallBackLibrary.Rules
{
    /// <summary>
    /// Indique qu'une classe concrête correspond à l'implémentation côté serveur des fonctions de callback.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    sealed class CallBackLibraryAttribute : OxBaseAttribute
    {
    }
}
