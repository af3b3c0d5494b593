namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Marks a system service that stands, in a child domain, for the service of another domain.
    /// </summary>
    internal interface _IOxSysServiceProxy
    {
    }

    /// <summary>
    /// A system service proxy of <typeparamref name="TService"/> for the contract
    /// <typeparamref name="TContract"/>.
    /// </summary>
    internal interface IOxSysServiceProxy<TService, TContract> : _IOxSysServiceProxy
    {
    }

    /// <summary>
    /// A message with only an id.
    /// </summary>
    internal interface _IOxUntypedMessage : _GetIdMessage
    {
    }
}
