/*
 * Defines a command identifier over a Guid, holding its menu group Guid and its custom attribute
 * metadata.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using IxdeNia.Sys.ITCReflection;

  using System;
  using System.Reflection;

  public interface IOxCommandId : IITCIdInstance<Guid, IOxCommandId> {

    Guid MenuGroup { get; }
    ICustomAttributeProvider MetaData { get; }
  }

}
