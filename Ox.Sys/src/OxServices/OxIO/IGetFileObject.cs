/*
 * Disposable source exposing a single file object.
 */
using System;

namespace Ox.Sys.OxServices.OxIO
{
    public interface IGetFileObject : IDisposable
    {
        IFileObject FileObject { get; }

    }
}
