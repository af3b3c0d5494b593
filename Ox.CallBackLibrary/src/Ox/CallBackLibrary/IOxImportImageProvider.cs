/*
 * Disposable image-import contract: two overloads take a URI or callback row arguments plus an
 * output name and return file info.
 */
using Ox.Sys.OxServices.Contracts;
using System;
using System.IO;

namespace Ox.CallBackLibrary
{
    public interface IOxImportImageProvider : IDisposable
    {
        IDataResult<FileInfo> ImportImage(object sender, string uri, string outputFileName);
        IDataResult<FileInfo> ImportImage(object sender, OxConnectorEntity.CallBack.ICallBackDataRowProxyArgs args, string outputFileName);
    }
}
