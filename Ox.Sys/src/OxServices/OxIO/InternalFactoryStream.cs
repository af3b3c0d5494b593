using System;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Ressources;
using System.IO;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// fabrique de <see cref="ManagerStream"/>
    /// </summary>
    [Serializable]
    internal class InternalFactoryStream : IFactoryManagerStream
    {
        #region IFactoryManagerStream Members

        /// <summary>
        /// Instancie un nouveau <see cref="ManagerStream"/>
        /// </summary>
        /// <param name="bytesFlux"></param>
        /// <returns></returns>
        public IManagerStream NewManagerStream(byte[] bytesFlux)
        {
            // The factory holds no state; every call builds a new ManagerStream over the given
            // bytes.
            return new ManagerStream(bytesFlux);
        }
        /// <summary>
        /// Instancie un nouveau <see cref="ManagerStream"/>
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="leaveToOpen"></param>
        /// <returns></returns>
        public IManagerStream NewManagerStream(Stream stream, bool leaveToOpen)
        {
            // leaveToOpen is handed to ManagerStream unchanged, so whether the source stream gets
            // closed is decided there.
            return new ManagerStream(stream, leaveToOpen);
        }
        #endregion
    }
}
