/*
 * Control contract that previews a file-system entry given by its full path and clears the
 * preview.
 */
using System.Windows.Forms;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys;
using Ox.Sys.OxServices;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI
{
    #region Source
    public interface IOxFileSystemPreview : IOxControl
    {
        void Clear();

        void Preview(string fullPath);
    }
    #endregion

}
