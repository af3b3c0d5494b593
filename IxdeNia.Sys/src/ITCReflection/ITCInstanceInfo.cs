/*
 * Describes a reflected member by name, caption and description. Constructors either take these
 * texts explicitly or leave them null. Each getter fills a null field from the stored MemberInfo
 * on first read and caches it, so explicit texts win over reflection. The parameterless and text
 * constructors describe the object's own runtime type.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCReflection
{
  [Serializable]
  [DebuggerDisplay("Name={Name}; AboutType={AboutType}")]
  public class ITCInstanceInfo: ITCObject, IITCInstanceInfo
  {
    private String name;
    private String caption;
    private String description;
    private MemberInfo _AboutMember;

    public ITCInstanceInfo(String name, String caption, String description)
    {
      this.name = name;
      this.caption = caption;
      this.description = description;
      // base.GetType() still returns the runtime type of this object, not ITCObject, so a derived
      // class describes itself.
      this._AboutMember = base.GetType();
    }

    public ITCInstanceInfo()
    {
      this._AboutMember = base.GetType();
    }
    
    public ITCInstanceInfo(MemberInfo _AboutType)
    {
      // A null member is refused here because every lazy getter dereferences _AboutMember.
      if (((object)_AboutType) == null)
      {
        throw new ITCArgNullException("_AboutType");
      }

      this._AboutMember = _AboutType;
    }

    public ITCInstanceInfo(Object instance)
    {
      if (ReferenceEquals(instance, null))
      {
        throw new ITCArgNullException("instance");
      }

      this._AboutMember = instance.GetType();
    }

    public MemberInfo AboutMember
    {
      get
      {
        return this._AboutMember;
      }
    }

    public virtual String Name
    {
      get { 
        // Only null triggers the lookup, so an explicitly passed empty string is kept as the name.
        if (name == null)
        {
          this.name = this._AboutMember.Name;
        }

        return this.name; 
      }
    }

    public virtual String Description
    {
      get {
        if (description == null)
        {
          // Falls back to String.Empty through the helper's default argument when the member
          // yields no description.
          this.description = this._AboutMember.GetDescription(String.Empty, true);
        }

        return this.description; 
      }
    }

    public virtual String Caption
    {
      get {
        if (caption == null)
        {
          // When the member has no DisplayName attribute, String.Empty is cached, so the attribute
          // lookup is not repeated on later reads.
          var a = _AboutMember.GetCustomAttributesNotAllowMultiple<DisplayNameAttribute, MemberInfo>();
          if (a != null)
          {
            this.caption = a.DisplayName;
          }
          else
          {
            this.caption = String.Empty;
          }
        }

        return this.caption; 
      }
    }
  } // ITCInstanceInfo
} // namespace IxdeNia.Sys.ITCReflection
