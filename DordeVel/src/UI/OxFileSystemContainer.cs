/*
 * Contracts for a control that lists file-system entries keyed by full path. FileSystemActionType
 * is a flags set, and FileActionType and DirectoryActionType hold which of Delete, Open and
 * OpenContainningFolder are allowed for each kind of entry. A before-action handler gets the
 * action, the path and the files together with a settable Cancel; an after-action handler gets the
 * same data without Cancel. AddFileSystem, RemoveFileSystem, ChangedFileSystem and
 * RenamedFileSystem let the owner mirror disk changes into the list, which is then read through
 * FilesSytem, FilesSytemInfo or the path indexer.
 */
using System;
using DordeVel.UI.Design;
using System.Windows.Forms;
using Ox.Sys.OxServices.Contracts;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Ox.Sys;
using Ox.Sys.OxServices;
using DordeVel.Configuration;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI
{
    #region Source
    [Serializable()]
    [IxdeNia.Sys.Utils.EnumProviderLibelle(typeof(SRFileSystemActionProvider))]
    [Flags]
    public enum FileSystemActionType
    {
        None = 0,
        Delete = 1,
        Open = 2,
        OpenContainningFolder = 4,
        /// <summary>
        /// Default = 2 + 4 = 6, meaning open and open containing folder, without Delete. Adding the
        /// values works like OR because each member is a distinct bit.
        /// </summary>
        Default = Open + OpenContainningFolder,
        /// <summary>
        /// All = 1 + 2 + 4 = 7, with every action bit set.
        /// </summary>
        All = Delete + Open + OpenContainningFolder
    }

    [Serializable()]
    public enum ProgressType
    {
        Animated,
        Pulsed
    }
    [Serializable()]
    public enum PreviewActionType
    {
        SaveAs,
        Reload
    }

    public delegate void FormExitingEventHandler(object sender, FormClosingEventArgs e);

    public delegate void FileSystemContainerSelectedChangedHandler(object sender, IOxFileSystemInfo arg);

    public interface IOxUserActionFileSystemArgs : IOxAgregatResult
    {
        FileSystemActionType Action { get; }

        string FullPath { get; }

        string[] Files { get; }
    }

    public interface IOxCancelUserActionFileSystemArgs : IOxUserActionFileSystemArgs
    {
        /// <summary>
        /// The only writable member of the before-action data, and the way a handler answers back
        /// to the sender.
        /// </summary>
        bool Cancel { get; set; }
    }

    public delegate void BeforeUserActionFileSystemHandler(object sender, IOxCancelUserActionFileSystemArgs args);
    public delegate void AfterUserActionFileSystemHandler(object sender, IOxUserActionFileSystemArgs args);

    public interface IOxFileSystemContainer : IOxControl
    {
        event FileSystemContainerSelectedChangedHandler FileSystemContainerSelectedChanged;
        event AfterUserActionFileSystemHandler AfterUserActionFileSystem;
        event BeforeUserActionFileSystemHandler BeforeUserActionFileSystem;

        bool EnabledContextMenu { get; set; }
        void Clear();

        /// <summary>
        /// Path of the current selection; IsSelection tells whether a selection exists.
        /// </summary>
        string FullPathSelected();
        bool IsSelection();
        bool IsSelected(string fullPath);
        void Selected(string fullPath);
        void SelectedFirst();
        void SelectedLast();

        void AddFileSystem(string fullPath);
        void RemoveFileSystem(string fullPath);
        void ChangedFileSystem(string fullPath);
        /// <summary>
        /// Both paths are passed so the entry known as oldFullPath can be found and re-keyed to
        /// fullPath.
        /// </summary>
        void RenamedFileSystem(string oldFullPath, string fullPath);

        string[] FilesSytem { get; }
        IOxFileSystemInfo[] FilesSytemInfo { get; }
        IOxFileSystemInfo this[string fullPath] { get; }

        #region SRDoc
        /// <summary>
        /// Indique les actions possibles sur un fichier.
        /// </summary>
        #endregion
        FileSystemActionType FileActionType { get; set; }

        #region SRDoc
        /// <summary>
        /// Indique les actions possibles sur un répertoire.
        /// </summary>
        #endregion
        FileSystemActionType DirectoryActionType { get; set; }


        /// <summary>
        /// Open, OpenContainningFolder and Delete report their outcome as an IResult.
        /// </summary>
        IResult Open(string fullPath);

        IResult OpenContainningFolder(string fullPath);

        IResult Delete(string fullPath);
    }
    #endregion

}
