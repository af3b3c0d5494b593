namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using System;

  /// <summary>
  /// Represents a Ox plug-in action information attribute.
  /// </summary>
  public interface IOxPlugInActionInfoAttribute : IOxBaseAttribute, _IOxAddOnInformation {
    /// <summary>
    /// Gets or sets key value.
    /// </summary>
    Object Key { get; set; }
  }
}
