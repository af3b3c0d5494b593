/*
 * Raises thread exceptions through two events, one direct and one asynchronous, both of type
 * OxThreadExceptionEventHandler.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  public interface IOxThreadExceptionProxy : IOxEventHandler {

    event OxThreadExceptionEventHandler ThreadException;
    event OxThreadExceptionEventHandler AsyncThreadException;
  }
}
