/*
 * Static helpers shared by the loader: a cached String type, one shared string comparer, and two
 * ways to resolve a Type, either by registered class reference through ITCRegisterClass or by full
 * type name through TypeUtils.
 */
using System;
using System.Collections.Generic;

using IxdeNia.Sys; using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.Utils; using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.ApplicationDomain.Loader
{
  static class Helpers
  {
    static public Type TypeOfString { get { return Helpers._TypeOfString; } }

    static private readonly IITCObjectComparer<String> comparer = new ITCInsensitiveStringComparer();

    static public IITCObjectComparer<String> Comparer { get { return Helpers.comparer; } }

    static private readonly Type _TypeOfString = typeof(String);

    static public Type FindType_ByRef(string type) { return ITCRegisterClass.GetRefClass(type).TypeClass; }

    static public Type FindType_ByFullNameType(string type) { return TypeUtils.GetType(type, true, true); }
  }
}
