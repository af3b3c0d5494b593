/*
 * Links an IOxCommandId with the text, tooltip, description and ignore flag from
 * _IOxAddOnInformation.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using IxdeNia.Sys.ITCReflection;

  /// <summary>
  /// Provides informations for calling the service command and the add-on information.
  /// </summary>
  public interface IOxCommandIdInfo : IITCIdInstance<IOxCommandId, IOxCommandIdInfo>, _IOxAddOnInformation {

    IOxCommandId CommandId { get; }
  }

}
