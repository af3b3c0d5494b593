/*
 * Defines asynchronous operation arguments with a single DoEvent call.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  public interface _IOxAsyncOperationArgs : IITCObject {

    void DoEvent();
  }
}
