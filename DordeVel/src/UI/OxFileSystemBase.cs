/*
 * Describes one file-system entry by its name and by whether it is a directory or a file, with
 * IITCIdInstance typed on a string id.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using System.IO;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys;

namespace DordeVel.UI
{
    #region Source
    [Serializable()]
    public enum OxFileSystemType { Directory, File }

    public interface IOxFileSystemInfo : IITCIdInstance<string, IOxFileSystemInfo>
    {
        string Name { get; }

        OxFileSystemType FileSystemType { get; }

    }
    #endregion

}
