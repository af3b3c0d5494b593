/*
 * Builds a description of web service contracts from attributes read by OxControlerWebServiceInfo,
 * and filters security keys. The factories create the objects in a fixed order. An assembly
 * contract comes first, then one OxWSInfos per contract type, whose constructor builds its
 * OxWSMethodInfos and its virtual method infos and indexes them all by name. Each level resolves
 * its version from its own attribute and falls back to its parent's: method, then contract, then
 * assembly. _SecurityKeyFilter keeps only the bracketed "group:number" tokens whose group id is
 * registered in a dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.WSDictionnay;



namespace Ox.Sys.OxServices.WSDictionnay
{
  internal sealed class _OxFactoryWSAssemblyInfos : IOxFactoryWSAssemblyInfos
  {
    public IOxWSAssemblyInfo NewWSAssemblyInfo(Assembly assembly)
    {
      // Returns null when the assembly carries no contract attribute, so callers must check before
      // building contract infos.
      OxWSAssemblyContratAttribute rule = OxControlerWebServiceInfo.GetWSAssemblyContract(assembly);
      if (rule != null) return new OxWSAssemblyInfo(rule);
      return null;
    }
  
  }

  internal sealed class _OxFactoryWSInfos : IOxFactoryWSInfos
  {
    public IOxWSInfos NewWSInfos(IOxWSAssemblyInfo assemblyInfo, OxWSInfosAttribute rule)
    {
      return new OxWSInfos(assemblyInfo, rule);
    }

    public IOxWSInfos[] NewGetWSInfos(IOxWSAssemblyInfo assemblyInfo)
    {
      OxWSInfosAttribute[] rules = OxControlerWebServiceInfo.GetWebSericeInfos(assemblyInfo.AssemblyContrat);

      List<IOxWSInfos> wsInfos = new List<IOxWSInfos>(rules.Length);

      // Each OxWSInfos constructor builds all of its methods, so this loop builds the whole tree
      // for every contract in the assembly.
      foreach (var rule in rules) wsInfos.Add(NewWSInfos(assemblyInfo, rule));

      return wsInfos.ToArray();
    }
  }

  internal sealed class _OxFactoryWSMethodInfo : IOxFactoryWSMethodInfo
  {
    /// <summary>
    /// Returns null when MultiOxId is false. When it is true, at least one
    /// OxIdWSMethodInfosAttribute is required, and each attribute yields an extra OxIdMethodInfo
    /// carrying that attribute's OxId.
    /// </summary>
    public IOxIdMethodInfo[] NewGetIdsMethodInfo(IOxWSMethodInfos methodInfos)
    {
      if (methodInfos.MultiOxId)
      {
        OxIdWSMethodInfosAttribute[] attributes = OxControlerWebServiceInfo.GetIdWSMethodInfos(methodInfos.WSMethodInfo);
        
        if (CollectionUtils.IsElementArray(attributes))
        {
          List<IOxIdMethodInfo> oxIds = new List<IOxIdMethodInfo>(attributes.Length);

          foreach (var a in attributes)  oxIds.Add(new OxIdMethodInfo(methodInfos, a.OxId));

          return oxIds.ToArray();
        }

        throw new OxTechnicalException("OxIdWSMethodInfosAttribute is empty : methodInfos.MultiOxId = true");
      }

      return null;
    }
    
    public IOxIdMethodInfo NewGetIdMethodInfo(IOxWSMethodInfos methodInfos)
    {
      return new OxIdMethodInfo(methodInfos);
    }

    public IOxWSMethodInfos NewWSMethodInfos(IOxWSInfos wsInfos, OxWSMethodInfosAttribute rule)
    {
      return new OxWSMethodInfos(wsInfos, rule);
    }

    /// <summary>
    /// A contract type with no method attributes is rejected by the throw below, which aborts the
    /// OxWSInfos constructor that calls this.
    /// </summary>
    public IOxWSMethodInfos[] NewGetWSMethodInfos(IOxWSInfos wsInfos)
    {
      OxWSMethodInfosAttribute[] rules = OxControlerWebServiceInfo.GetWebServiceMethods(wsInfos.TypeOfContract);

      if (CollectionUtils.IsElementArray(rules))
      {
        List<IOxWSMethodInfos> wmInfos = new List<IOxWSMethodInfos>(rules.Length);

        foreach (var r in rules) wmInfos.Add(new OxWSMethodInfos(wsInfos, r));

        return wmInfos.ToArray();
      }

      throw new OxTechnicalException("OxWSMethodInfosAttribute not defined");
    }

    #region VirtualMethod
    public IOxWSVirtualMethodInfos NewGetVirtualWSMethod(IOxWSMethodInfos wsMethodInfos, OxWSVirtualMethodAttribute rule)
    {
      return new OxWSVirtualMethodInfos(wsMethodInfos, rule);
    }

    /// <summary>
    /// Returns null when the contract declares no virtual methods. Each virtual attribute must
    /// name, by Identifier, a real method already present in wsInfo.WSMethod, otherwise
    /// construction fails with "not found method".
    /// </summary>
    public IOxWSVirtualMethodInfos[] NewGetVirtualWSMethods(IOxWSInfos wsInfo)
    {
      OxWSVirtualMethodAttribute[] rules = OxControlerWebServiceInfo.GetWSVirtualMethod(wsInfo.TypeOfContract);

      if (CollectionUtils.IsElementArray(rules))
      {
        List<IOxWSVirtualMethodInfos> wsVirtualMethodInfos = new List<IOxWSVirtualMethodInfos>(rules.Length);

        // One finder is reused for every rule. SetValue swaps the searched identifier before each
        // Find.
        using (FindByOxWSMethodInfosIdentifier f = new FindByOxWSMethodInfosIdentifier(wsInfo.WSMethod))
        {
          foreach (var r in rules)
          {
            f.SetValue(r.Identifier);
            IOxWSMethodInfos mInfo = f.Find();
            
            if (mInfo != null)  wsVirtualMethodInfos.Add(NewGetVirtualWSMethod(mInfo, r));
            else throw new OxTechnicalException("not found method : " + r.Identifier);
          }
        }

        return wsVirtualMethodInfos.ToArray();
      }

      return null;
    }
    #endregion VirtualMethod
  }

  /// <summary>
  /// Base for all info objects: wraps one attribute, exposes its flags and holds the version
  /// resolved by SetVersion, which derived constructors must call before Version is read.
  /// </summary>
  [Serializable]
  [System.Diagnostics.DebuggerDisplay("Name={Name};")]
  public abstract class _OxWSInfo<T> : ITCMarshalByRefObject, _IOxWSInfo  where T : _OxWSInfoAttribute
  {
    private Version version;
    private readonly T _oxWSInfo;

    #region Constructor
    protected _OxWSInfo(T _oxWSInfo)
    {
      this._oxWSInfo = _oxWSInfo;
      version = null;
    }
    #endregion Constructor.

    #region _OxWSInfoAttribute
    protected T _WSInfoAttribute
    {
      [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
      get { return _oxWSInfo; }
    }
    #endregion _OxWSInfoAttribute.
    #region _IOxWSInfo Membres
    [System.Xml.Serialization.XmlIgnore]
    public bool EnabledLog { get { return _oxWSInfo.EnabledLog; } }
    [System.Xml.Serialization.XmlIgnore]
    public bool Public { get { return _oxWSInfo.Public; } }
    [System.Xml.Serialization.XmlIgnore]
    public string Name { get { return _oxWSInfo.Name; } }
    [System.Xml.Serialization.XmlIgnore]
    public bool AllAccess { get { return _oxWSInfo.AllAccess; } }
    [System.Xml.Serialization.XmlIgnore]
    public abstract Version Version { get; }
    #endregion _IOxWSInfo Membres

    #region _Version
    protected Version GetVersion(Version version, Version defaultVersion)
    {
      if (version != null) return version;
      return defaultVersion;
    }

    /// <summary>
    /// Example: attribute Version null and parent version 1.2 store 1.2, while attribute 2.0 stores
    /// 2.0 whatever the parent holds. If both are null the call throws.
    /// </summary>
    protected void SetVersion(Version version, Version defaultVersion)
    {
      this.version = GetVersion(version, defaultVersion);
      if (this.version == null)
        throw new OxArgumentNullException("version or defaultVersion");
    }
   
    protected Version _Version
    {
      get
      {
        return version;
      }
    }
    #endregion _Version
  }

  /// <summary>
  /// Describes one contract type: its real methods, its virtual methods and a name index over both.
  /// </summary>
  [Serializable]
  [System.Diagnostics.DebuggerDisplay("Name={Name};OxGroupeId={OxGroupeId};TypeOfContract={TypeOfContract}")]
  public sealed class OxWSInfos : _OxWSMemberInfo<OxWSInfosAttribute>, IOxWSInfos
  {
    private readonly IOxWSAssemblyInfo wsAssemblyContract;
    private ITCList<IOxWSMethodInfos> wsMethods;
    private ITCList<IOxWSVirtualMethodInfos> virtualWSMethod;
    /// <summary>
    /// Holds real and virtual methods under one key space, keyed through the comparer field.
    /// </summary>
    private Dictionary<string, IOxIdMethodInfo> wsMethodDictionnaire;
    private ITCInsensitiveStringComparer comparer = new ITCInsensitiveStringComparer();

    /// <summary>
    /// Base disposal runs in finally, so it still happens if freeing a list throws.
    /// </summary>
    protected override void ExpliciteDispose()
    {
      try
      {
        #region WSMethod
        wsMethodDictionnaire = null;
        ClassUtils.FreeAndNull(ref wsMethods);
        ClassUtils.FreeAndNull(ref virtualWSMethod);
        ClassUtils.FreeAndNull(ref comparer);
        #endregion WSMethod
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    #region Constructor
    public OxWSInfos(IOxWSAssemblyInfo wsAssembly, OxWSInfosAttribute wsSInfos)
      : base(wsSInfos)
    {
      wsAssemblyContract = wsAssembly;

      // Must run before building methods, because each OxWSMethodInfos falls back to this object's
      // Version. If that were still null and the method attribute had no version, SetVersion would
      // throw.
      SetVersion(wsSInfos.Version, wsAssembly.Version);

      // wsMethods must be assigned before the virtual methods are built, because
      // NewGetVirtualWSMethods reads WSMethod, which copies this list.
      wsMethods = new ITCList<IOxWSMethodInfos>(OxRuntimeWSDictionnary.FactoryWSMethodInfo.NewGetWSMethodInfos(this));
      IOxWSVirtualMethodInfos[] virtualMethods = OxRuntimeWSDictionnary.FactoryWSMethodInfo.NewGetVirtualWSMethods(this);
      virtualWSMethod = new ITCList<IOxWSVirtualMethodInfos>();
      if (CollectionUtils.IsElementArray(virtualMethods))
      {
        virtualWSMethod.AddRange(virtualMethods);
      }

      // Capacity counts only real methods. Virtual entries added afterwards let the dictionary
      // grow.
      wsMethodDictionnaire = new Dictionary<string, IOxIdMethodInfo>(wsMethods.Count, comparer);

      foreach (var m in wsMethods)
      {
        try
        {
          // Add throws on a duplicate name under the comparer. The message is rewrapped with the
          // method name and the contract's full type name.
          wsMethodDictionnaire.Add(m.Name, m);
        }
        catch (Exception ex)
        {
          throw new WSDictionayException(m.Name + "-->" + TypeOfContract.FullName + " : " + ex.Message, ex);
        }
      }

      if (virtualWSMethod.Count > 0)
      {
        foreach (var m in virtualWSMethod)
        {
          try
          {
            // Virtual names share the key space with real ones, so a virtual method named like a
            // real method fails the whole construction.
            wsMethodDictionnaire.Add(m.Name, m);
          }
          catch (Exception ex)
          {
            throw new WSDictionayException(m.Name + "-->" + TypeOfContract.FullName + " : " + ex.Message, ex);
          }
        }
      }

    }
    #endregion Constructor
    
    #region _OxWSMemberInfo Members...
    [System.Xml.Serialization.XmlIgnore]
    public override Version Version { get { return _Version; } }
    #endregion _OxWSMemberInfo members..

    #region IOxWSInfos Implémentation
    public IOxWSAssemblyInfo WSAssemblyContract { get { return wsAssemblyContract; } }
    public Type TypeOfContract { get { return (Type)MemberInfo; } }
    public int OxGroupeId { get { return _WSInfoAttribute.OxGroupeId; } }
    /// <summary>
    /// Returns a fresh array on every call, so callers can change it without touching the list.
    /// </summary>
    public IOxWSMethodInfos[] WSMethod { get { return wsMethods.ToArray(); } }
    public IOxWSVirtualMethodInfos[] VirtualWSMethod { get { return virtualWSMethod.ToArray(); } }
    #endregion IOxWSInfos Implémentation

    #region Méthodes
    /// <summary>
    /// The indexer throws KeyNotFoundException for an unknown name. Check with
    /// ContainsWSMethodByRef when absence is possible.
    /// </summary>
    public IOxIdMethodInfo FindWSMethodByRef(string name)
    {
      return wsMethodDictionnaire[name];
    }
    
    /// <summary>
    /// Searches a snapshot of every dictionary value, real and virtual, for entries with the given
    /// OxId.
    /// </summary>
    public IOxIdMethodInfo[] FindAllWSMethod(int oxId)
    {
      using (FindOxIdMethodInfoByOxId find = new FindOxIdMethodInfoByOxId(oxId, CollectionUtils.CopyToArray<IOxIdMethodInfo>(wsMethodDictionnaire.Values)))
        return find.FindAll();
    }

 
    /// <summary>
    /// Real methods are matched on their reflected MemberInfo name and checked first. Virtual
    /// methods, which have no MemberInfo, are matched on their declared Name only when no real
    /// method matched.
    /// </summary>
    public IOxIdMethodInfo FindWSMethodByName(string name)
    {
      using (FindWSMethodInfosByMemberName find = new FindWSMethodInfosByMemberName(name, wsMethods))
      {
        IOxIdMethodInfo rs = find.Find();
        if (rs != null) return rs;
      }

      using (FindWSVirtualMethodInfosByName find = new FindWSVirtualMethodInfosByName(name, virtualWSMethod))
        return find.Find();

    }

    public bool ContainsWSMethodByRef(string methodRefName)
    {
      return wsMethodDictionnaire.ContainsKey(methodRefName);
    }

    public IOxIdMethodInfo[] IdMethods { get { return CollectionUtils.CopyToArray<IOxIdMethodInfo>(wsMethodDictionnaire.Values); } }

    #endregion Méthode
  }

  /// <summary>
  /// Predicate used by FindWSMethodByName, comparing names with the shared
  /// OxRuntimeWSDictionnary.Comparer.
  /// </summary>
  internal sealed class FindWSMethodInfosByMemberName : ITCAbstractPredicate<IOxWSMethodInfos, string>
  {
    protected override bool FctPredicate(IOxWSMethodInfos val)
    {
      return OxRuntimeWSDictionnary.Comparer.Equals(val.MemberInfo.Name, Value);
    }

    public FindWSMethodInfosByMemberName(string value, IEnumerable<IOxWSMethodInfos> wsInfos)
      : base(value, wsInfos)
    { }
  }

  internal sealed class FindWSVirtualMethodInfosByName : ITCAbstractPredicate<IOxWSVirtualMethodInfos, string>
  {
    protected override bool FctPredicate(IOxWSVirtualMethodInfos val)
    {
      return OxRuntimeWSDictionnary.Comparer.Equals(val.Name, Value);
    }
    public FindWSVirtualMethodInfosByName(string value, IEnumerable<IOxWSVirtualMethodInfos> wsInfos)
      : base(value, wsInfos)
    { }
  }

  /// <summary>
  /// Describes one contract method. Its OxIds list holds the primary id entry first, followed by
  /// any extra ids declared when MultiOxId is set.
  /// </summary>
  [Serializable]
  [System.Diagnostics.DebuggerDisplay("Name={Name}; OxIdentifierString={OxIdentifierString}")]
  public sealed class OxWSMethodInfos : _OxWSMemberInfo<OxWSMethodInfosAttribute>, IOxWSMethodInfos
  {
    private IOxWSInfos webServiceInfos;
    private IOxIdMethodInfo idMethodInfo;
    private Dictionary<int, IOxIdMethodInfo> oxIdDictionnary;
    private ITCList<IOxIdMethodInfo> oxIds;
    private string[] oxIdentifierArray;
    private string oxIdentifierString;


    #region _OxWSMemberInfo Members...
    [System.Xml.Serialization.XmlIgnore]
    public override Version Version { get { return _Version; } }
    #endregion _OxWSMemberInfo members..

    protected override void ExpliciteDispose()
    {
      try
      {
        ClassUtils.FreeAndNull(ref oxIds);

        idMethodInfo = null;
        webServiceInfos = null;
        oxIds = null;
        oxIdDictionnary = null;
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }
    
    #region Constructor
    public OxWSMethodInfos(IOxWSInfos webServiceInfos, OxWSMethodInfosAttribute rule)
      : base(rule)
    {
      // Versions are resolved first so that Version is valid by the time the id infos below are
      // created from this object.
      SetVersion(rule.Version, webServiceInfos.Version);

      this.webServiceInfos = webServiceInfos;
      idMethodInfo = OxRuntimeWSDictionnary.FactoryWSMethodInfo.NewGetIdMethodInfo(this);

      oxIds = new ITCList<IOxIdMethodInfo>();
      // The primary entry is added first, so OxIds, OxIdentifierArray and OxIdentifierString
      // always start with the method's own identifier.
      oxIds.Add(idMethodInfo);
      IOxIdMethodInfo[] m = OxRuntimeWSDictionnary.FactoryWSMethodInfo.NewGetIdsMethodInfo(this);
      if (CollectionUtils.IsElementArray(m))
      {
        oxIds.AddRange(m);
      }

      oxIdDictionnary = new Dictionary<int, IOxIdMethodInfo>(oxIds.Count);
       
        foreach (var id in oxIds)
        {
          // Add throws when two entries share an OxId, for example a primary OxId of 5 plus a
          // MultiOxId attribute also giving 5.
          oxIdDictionnary.Add(id.OxId, id);
        }
    }
    #endregion Constructor.
    public IOxWSInfos WebServiceInfos { get { return webServiceInfos; } }
    public int OxId { get { return _WSInfoAttribute.OxId; } }
    public int OxGroupId { get { return webServiceInfos.OxGroupeId; } }
    public int Identifier { get { return _WSInfoAttribute.Identifier; } }
    public string OxIdentifier { get { return idMethodInfo.OxIdentifier; } }
    
   
     [System.Xml.Serialization.XmlIgnore]
    public MethodInfo WSMethodInfo { get { return (MethodInfo)MemberInfo; } }
    public bool MultiOxId { get { return _WSInfoAttribute.MultiOxId; } }

    public IOxIdMethodInfo[] OxIds { get { return oxIds.ToArray(); } }

    #region IOxIdMethodInfo Membres

    IOxWSMethodInfos IOxIdMethodInfo.WSMethodInfos
    {
      get { return this; }
    }

    #endregion

    #region OxIdentifierArray
    /// <summary>
    /// Built lazily on first read. The null check sits outside the lock, so two threads may both
    /// build the array. Each build gives the same content in oxIds order. The lock is on the type
    /// and is shared by every instance.
    /// </summary>
    public string[] OxIdentifierArray
    {
      get
      {
        if (oxIdentifierArray == null)
        {
          lock (typeof(OxWSMethodInfos))
          {
            List<string> lst = new List<string>(oxIdDictionnary.Count);
            foreach (var id in oxIds)
            {
              lst.Add(id.OxIdentifier);
            }

            oxIdentifierArray = lst.ToArray();
          }
        }

        return oxIdentifierArray;
      }
    }

    /// <summary>
    /// Cached join of OxIdentifierArray through STRUtils.ArrayStringToString. The same lazy pattern
    /// and type-wide lock apply.
    /// </summary>
    public string OxIdentifierString
    {
      get
      {
        if (oxIdentifierString == null)
        {
          lock (typeof(OxWSMethodInfos))
          {
            oxIdentifierString = STRUtils.ArrayStringToString(OxIdentifierArray);
          }
        }

        return oxIdentifierString;
      }
    }
    #endregion OxIdentifierArray.

    #region Methodes
    /// <summary>
    /// Looks up both the primary OxId and any extra MultiOxId ids.
    /// </summary>
    public bool Contains(int oxId)
    {
      return oxIdDictionnary.ContainsKey(oxId);
    }
    #endregion Methodes.
  }

  /// <summary>
  /// A virtual method points at a real method: its group, ids and identifier come from that method,
  /// while its version is its own or falls back to the method's.
  /// </summary>
  [Serializable]
  public sealed class OxWSVirtualMethodInfos : _OxWSInfo<OxWSVirtualMethodAttribute>, IOxWSVirtualMethodInfos
  {
    private readonly IOxWSMethodInfos wsMethodInfos;

    #region Constructor
    public OxWSVirtualMethodInfos(IOxWSMethodInfos wsMethodInfos, OxWSVirtualMethodAttribute rule)
      : base(rule)
    {
      this.wsMethodInfos = wsMethodInfos;
      SetVersion(rule.Version, wsMethodInfos.Version);
    }
    #endregion Constructor.

    public IOxWSMethodInfos WSMethodInfos { get { return wsMethodInfos; } }
    public int OxGroupId { get { return wsMethodInfos.OxGroupId; } }
    public int OxId { get { return wsMethodInfos.OxId; } }
    public int Identifier { get { return wsMethodInfos.Identifier; } }
    public string OxIdentifier {  get { return wsMethodInfos.OxIdentifier; } }
    
    #region _OxWSMemberInfo Members...
    [System.Xml.Serialization.XmlIgnore]
    public override Version Version { get { return _Version; } }
    #endregion _OxWSMemberInfo members..
  }

  /// <summary>
  /// Adds the reflected MemberInfo stored on the attribute, which OxWSInfos casts to Type and
  /// OxWSMethodInfos casts to MethodInfo.
  /// </summary>
  [Serializable]
  public abstract class _OxWSMemberInfo<T> : _OxWSInfo<T>, _IOxWSMemberInfo where T : _OxWSMemberInfoAttribute
  {
    protected _OxWSMemberInfo(T oxWSMemberInfo)
      : base(oxWSMemberInfo)
    { }

    #region _IOxWSMemberInfo Membres
    [System.Xml.Serialization.XmlIgnore]
    public MemberInfo MemberInfo { get { return _WSInfoAttribute.MemberInfo; } }
    #endregion _IOxWSMemberInfo Membres
  }

  /// <summary>
  /// Handlers are fixed at construction. With a null dictionary, Filter returns keys unchanged and
  /// Reset does nothing for the life of the object, even if a dictionary is passed later.
  /// </summary>
  internal sealed class _SecurityKeyFilter: IOxSecurityKeyFilter
  {
    private delegate string FilterHandler(string securityKey, object callContext); 
    private delegate void ResetHandler(IOxWSDictonary newDictionary);

    private static string EmptyFilter(string securityKey, object callContext)
    {
      return securityKey;
    }

    /// <summary>
    /// Concatenates every match in order. Example with groups 3 and 7: "[3:12][5:1][ 7 : 4 ]"
    /// becomes "[3:12][ 7 : 4 ]", because group 5 is not registered.
    /// </summary>
    private string InnerFilter(string securityKey, object callContext)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();

      // Locked because InnerReset may free and replace filterRegEx at the same time.
      lock (_SyncRoot)
      {
        foreach (System.Text.RegularExpressions.Match m in filterRegEx.Matches(securityKey))
        {
          sb.Append(m.Value);
        }
      }

      return sb.ToString();
      
    }

    private static void EmptyReset( IOxWSDictonary newDictionary)
    {
    }

    /// <summary>
    /// Rebuilds the regex under the lock. Example: ids {3, 7} build "3|7|", which is trimmed to
    /// "3|7" and put in the {0} slot of the pattern.
    /// </summary>
    private void InnerReset( IOxWSDictonary newDictionary)
    {
      lock (_SyncRoot)
      {
        ClassUtils.FreeAndNull(ref filterRegEx);

        int[] keys = newDictionary.RegisteredOxGroupID;

        System.Text.StringBuilder sbKey = new System.Text.StringBuilder();

        foreach (var k in keys)
        {
          sbKey.Append(k);
          sbKey.Append("|");
        }

        string key = STRUtils.TrimSpe(sbKey.ToString(), "|");

        filterRegEx = new System.Text.RegularExpressions.Regex(STRUtils.Format(pattern, key),
          System.Text.RegularExpressions.RegexOptions.CultureInvariant
          | System.Text.RegularExpressions.RegexOptions.Compiled
          | System.Text.RegularExpressions.RegexOptions.Multiline
          | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

      }

      // Assigned after the lock has been released.
      wsDictionnary = newDictionary;
    }

    /// <summary>
    /// Matches "[", optional spaces, one registered group id, optional spaces, ":", optional
    /// spaces, digits and spaces, then "]". Matching ignores case and runs multiline.
    /// </summary>
    private const string pattern = @"(\[)([ ]*)({0})([ ]*)(:)([ ]*)([0-9]*([ ]*))(\])";
    private System.Text.RegularExpressions.Regex filterRegEx;
    private IOxWSDictonary wsDictionnary;

    public _SecurityKeyFilter(IOxWSDictonary newDictionary)
    {
      if (newDictionary == null)
      {
        _ResetHandler = EmptyReset;
        _FilterHandler = EmptyFilter;
      }
      else
      {
        _ResetHandler = InnerReset;
        _FilterHandler = InnerFilter;
      }
      // Runs the chosen reset once so that a non-null dictionary has its regex ready before the
      // first Filter call.
      Reset(newDictionary);
    }
    private ResetHandler _ResetHandler;
    private FilterHandler _FilterHandler;
    private object _SyncRoot = new object();

    #region IOxSecurityKeyFilter Membres

    public string Filter(string securityKey, object callContext)
    {
      return _FilterHandler(securityKey, callContext);
    }

    /// <summary>
    /// Calls the handler chosen in the constructor. For a filter built without a dictionary this is
    /// a no-op.
    /// </summary>
    public void Reset(IOxWSDictonary newDictionary)
    {
      _ResetHandler(newDictionary);
    }
    public object SyncRoot
    {
      get { return _SyncRoot; }
    }
    public bool IsSynchronized
    {
      get { return true; }
    }
    #endregion
  }
}
