/*
 * Carries display text, a tooltip, a description and an Ignore flag, shared by command info and
 * action attributes.
 */
namespace Ox.Sys.OxComponentModel {
  using System;

  /// <summary>
  /// Represents add-on informations about ox component.
  /// </summary>
  public interface _IOxAddOnInformation {
    String Text { get; }
    String ToolTip { get; }
    String Description { get; }
    Boolean Ignore { get; }
  }
}
