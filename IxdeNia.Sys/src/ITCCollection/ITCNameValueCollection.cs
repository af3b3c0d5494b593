namespace IxdeNia.Sys.ITCCollection {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using IxdeNia.Sys.Interfaces;

/// <summary>
/// Strings by name; a name may hold several values, which Get joins with commas.
/// </summary>
[Serializable]
public class ITCNameValueCollection : ITCNameObjectCollectionBase, IITCNameValueCollection {

#region Constructors
public ITCNameValueCollection() : base() {}

public ITCNameValueCollection(IEqualityComparer equalityComparer) : base(equalityComparer) {}

protected ITCNameValueCollection(SerializationInfo info, StreamingContext context) : base(info, context) {}
#endregion // Constructors

#region Methods
/// <summary>
/// Adds value to the values of name.
/// </summary>
public void Add(string name, string value) {
  List<string> values = (List<string>) BaseGet(name);
  if (values == null) {
    BaseAdd(name, new List<string> { value });
  } else {
    values.Add(value);
  }
}

/// <summary>
/// Replaces the values of name by value.
/// </summary>
public void Set(string name, string value) {
  BaseSet(name, new List<string> { value });
}

/// <summary>
/// The values of name joined with commas, or null when name is absent.
/// </summary>
public string Get(string name) {
  List<string> values = (List<string>) BaseGet(name);
  return values == null ? null : string.Join(",", values.ToArray());
}

public string[] GetValues(string name) {
  List<string> values = (List<string>) BaseGet(name);
  return values == null ? null : values.ToArray();
}

public void Remove(string name) {
  BaseRemove(name);
}

public void Clear() {
  BaseClear();
}
#endregion // Methods

#region Properties
public string this[string name] {
  get { return Get(name); }
  set { Set(name, value); }
}

public string[] AllKeys { get { return BaseGetAllKeys(); } }
#endregion // Properties
}
}
