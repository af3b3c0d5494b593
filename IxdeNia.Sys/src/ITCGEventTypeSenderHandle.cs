namespace IxdeNia.Sys
{
    /// <summary>
    /// Builds a result of type TResult from the sender.
    /// </summary>
    public delegate TResult ITCGEventTypeSenderHandle<TResult, TSender>(TSender sender);

    /// <summary>
    /// Handler of the error events raised by an IITCEventErrorProvider.
    /// </summary>
    public delegate void ITCEventErrorsHandler(object sender, ITCEventErrorsArgs e);

    /// <summary>
    /// Handler that receives one typed parameter.
    /// </summary>
    public delegate void ITCEventGParamHandler<T>(T param);
}
