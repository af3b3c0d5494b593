/*
 * Exposes the high-trust service provider through one read-only property.
 */
namespace Ox.Sys.OxComponentModel {
  internal interface _IOxHighTrustServiceProviderProxy {
    _IOxHighTrustServiceProvider HighTrustServiceProvider {
      get;
    }
  }
}
