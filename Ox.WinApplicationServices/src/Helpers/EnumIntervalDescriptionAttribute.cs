/*
 * Attribute for enum fields that stores a resource key. Description looks that key up in
 * SR.ResourceManager using SR.Culture each time it is read.
 */
using System;
using IxdeNia.Sys;
using Ox.WinApplicationServices.Resources;


namespace Ox.WinApplicationServices.Helpers
{
  [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
  public sealed class
      EnumIntervalDescriptionAttribute : ITCBaseAttribute
  {
    private string _description;


    public string Description
    {
      // The key is resolved on each read, so a change to SR.Culture affects later reads.
      // ResourceManager.GetString returns null when the key has no entry.
      get { return SR.ResourceManager.GetString(_description, SR.Culture); }

    }

    public EnumIntervalDescriptionAttribute(string in_Description)
    {
      _description = in_Description;
    }
  }
}
