/*
 * Pairs a pipe direction and a messaging system with connect and disconnect steps. DoConect yields
 * a file handle inside a data result, and DoDisconnect takes such a handle back.
 */
namespace Ox.Sys.MessagingSystems {

  using Microsoft.Win32.SafeHandles;

  using Ox.Sys.OxServices.Contracts;

  using System;

  internal interface _IOxCallBackListener : IDisposable {

    _OxPipeType PipeType { get; }
    IOxMessagingSystem Messaging { get; }
    IDataResult<SafeFileHandle> DoConect();
    IResult DoDisconnect(SafeFileHandle fhandle);

  }
}
