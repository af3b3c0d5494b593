/*
 * Event arguments for a user file-system action, holding the action kind, an optional result and
 * the affected paths, with FullPath taken from the first path. The cancellable subclass passes no
 * result and adds a Cancel flag that stays true once set.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;

namespace DordeVel.UI
{
    [Serializable]
    class UserActionFileSystemArgs : OxAgregatResult,IOxUserActionFileSystemArgs
    {
        #region Variables
        public FileSystemActionType Action { get; private set; }
        public String FullPath { get; private set; }
        public string[] Files { get; private set; }

        #endregion

        #region Constructor

        public UserActionFileSystemArgs(FileSystemActionType action, IResult result, params string[] files)
        {
            this.Result = result;
            this.Action = action;
            this.Files = files;
            // FullPath becomes files[0] only when IsElementArray accepts the array; otherwise it
            // is an empty string rather than null.
            if (files.IsElementArray())
                FullPath = files[0];
            else
                FullPath = string.Empty;
        }
        #endregion
    }

    [Serializable]
    sealed class CancelUserActionFileSystemArgs : UserActionFileSystemArgs, IOxCancelUserActionFileSystemArgs
    {
        #region Variables
        
        private bool _Cancel;


        #endregion

        #region Constructor

        public CancelUserActionFileSystemArgs(FileSystemActionType action, params string[] files)
            :base(action, null, files)
        {
        }

        #endregion

        #region Properties
        public bool Cancel
        {
            get
            {
                return _Cancel;
            }
            set
            {
                // Once Cancel is true, later assignments, including false, are ignored, so one
                // handler's cancellation cannot be reverted by another.
                if (_Cancel == false)
                    _Cancel = value;
            }
        }

        #endregion

    }
}
