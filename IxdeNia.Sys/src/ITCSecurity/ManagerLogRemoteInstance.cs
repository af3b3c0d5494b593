/*
 * Static helpers for the lock manager: a factory for the manager, the default result handler that
 * reports whether a lock was taken, and key builders that turn an instance into the string used as
 * its lock name.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCSecurity
{
  public static class ManagerLogRemoteInstance
  {
    static ManagerLogRemoteInstance()
    {
    }

    public static IITCManagerLockRemoteInstance NewManager(object owner)
    {
      return new ITCManagerLockRemoteInstance(owner);
    }

    public static bool DefaultReturnHandler(IITCLockAppDomainResume resum)
    {
      return resum.IsLock;
    }

    public static string NameByAppDomain(AppDomain appDomain)
    {
      if (appDomain == null)
      {
        throw new ITCArgNullException("appDomain");
      }

      // The friendly name is the key, so two domains with the same friendly name map to one lock
      // key.
      return appDomain.FriendlyName;
    }

    public static string NameByString(string name)
    {
      if (name.IsNullOrWhiteSpace())
      {
        throw new ITCArgumentException("name not defined");
      }

      return name;
    }

    public static string NameByGUID(Guid guid)
    {
      return guid.ToString();
    }

    public static string NameByAssemblyName(AssemblyName assemblyName)
    {
      if (assemblyName == null)
      {
        throw new ITCArgumentException("assemblyName");
      }

      // Simple name only, while NameByAssembly uses the full display name, so these two builders
      // give different keys for the same assembly.
      return assemblyName.Name;
    }

    public static string NameByAssembly(Assembly assembly)
    {
      if (((object)assembly) == null)
      {
        throw new ITCArgumentException("assembly");
      }
      return assembly.FullName;
    }

    /// <summary>
    /// The manager's fixed overloads do not use this builder; they key types by FullName.
    /// </summary>
    public static string NameByTypeName(Type type)
    {
      if (((object)type) == null)
      {
        throw new ITCArgumentException("type");
      }
      return type.Name;
    }

    public static string NameByTypeFullName(Type type)
    {
      if (((object)type) == null)
      {
        throw new ITCArgumentException("type");
      }
      return type.FullName;
    }

  } // ManagerLogRemoteInstance
} // namespace IxdeNia.Sys.ITCSecurity
