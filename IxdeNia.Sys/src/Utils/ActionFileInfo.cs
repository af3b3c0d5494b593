/*
 * Pairs a GetFileMethod value with a FileInfo; only the internal constructor sets the two fields,
 * since the parameterless one is private, and both are exposed read-only, so a built instance
 * never changes.
 */
using System;
using System.Diagnostics;
using System.IO;
using IxdeNia.Sys.Ressources;

namespace IxdeNia.Sys.Utils
{
    [DebuggerDisplay("Action: {Action} ; FileInfo: {FileInfo.FullName}")]
    public sealed class ActionFileInfo
    {
        private GetFileMethod action;
        private FileInfo file;

        public System.IO.FileInfo File
        {
            get
            {
                return file;
            }
        }

        public GetFileMethod Action
        {
            get
            {
                return action;
            }
        }

        private ActionFileInfo() { }
        internal ActionFileInfo(GetFileMethod action, System.IO.FileInfo file)
        {
            this.action = action;
            this.file = file;
        }
    }
}
