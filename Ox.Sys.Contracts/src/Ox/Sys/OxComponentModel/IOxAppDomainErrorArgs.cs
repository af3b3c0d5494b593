/*
 * Error event arguments that aggregate IResult values, can be disposed and cloned, and add two
 * flags.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  using Ox.Sys.OxServices.Contracts;

  using System;

  /// <summary>
  /// Represents arguments that handled an event started by service IOxAppDomain.
  /// </summary>
  /// <remarks>
  /// Instance of this class should be only read and cannot by modified through any way.
  /// The user before publish this object he must call the method clone to get a 
  /// copy of this object and modified freely the properties of type IOxObjectProperty.
  /// </remarks>
  public interface IOxAppDomainErrorArgs : IOxAgregatResult<IResult>, IDisposable, IITCloneable<IOxAppDomainErrorArgs> {

    /// <summary>
    /// UnhandledException and IsTerminating are separate Booleans, and the contract allows any
    /// combination, so handlers should test each one.
    /// </summary>
    Boolean UnhandledException { get; }
    Boolean IsTerminating { get; }
  } // end interface IOxAppDomainErrorArgs
} // end namespace Ox.Sys.OxComponentModel
