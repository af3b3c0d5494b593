/*
 * Shows a list of file-system entries, each wrapped in an OxFileSystemInfo, and lets the user open
 * an entry, open its containing folder or delete it from a context menu or through the public
 * methods. Each action runs the same path: the path must be in the list, then the entry's mask
 * (files use FileActionType, other entries use DirectoryActionType) must allow it. Next,
 * BeforeUserActionFileSystem may cancel it, the shell or file API does the work, and
 * AfterUserActionFileSystem always reports the outcome. Lookups pass the path string itself to the
 * list, so they only find an entry that compares equal to that string.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using DordeVel.UI.CommonControls;
using DordeVel.UI.Design;
using DordeVel.UI.UIInterfaces;
using IxdeNia.Sys.ITCReflection;
using System.IO;

#endregion

namespace DordeVel.UI
{
    [ToolboxItem(true)]
    public partial class OxListFileSystemContainerUC : OxUserControl, IOxFileSystemContainer, IOxControl
    {
        /// <summary>
        /// Bit masks of the actions allowed on file entries and on all other entries; each action
        /// is tested by its own bit.
        /// </summary>
        private FileSystemActionType _FileActionType = FileSystemActionType.Default;
        private FileSystemActionType _DirectoryActionType = FileSystemActionType.Default;
        private bool enabledContextMenu = true;

        [Category("FileSystemContainer")]
        public event FileSystemContainerSelectedChangedHandler FileSystemContainerSelectedChanged;

        [Category("FileSystemContainer")]
        public event AfterUserActionFileSystemHandler AfterUserActionFileSystem;

        [Category("FileSystemContainer")]
        public event BeforeUserActionFileSystemHandler BeforeUserActionFileSystem;

        #region Events

        /// <summary>
        /// Returns null when the action may go on, including when nothing is subscribed, and a
        /// "Cancel" warning when a handler sets Cancel. The args are disposed as soon as the
        /// handlers return, so handlers must not keep them.
        /// </summary>
        private IResult DoBeforeUserActionFileSystem(FileSystemActionType action, params string[] fullPath)
        {
            if (BeforeUserActionFileSystem != null)
            {
                using (IOxCancelUserActionFileSystemArgs userActionFileSystemEvent = new CancelUserActionFileSystemArgs(action, fullPath))
                {
                    BeforeUserActionFileSystem(this, userActionFileSystemEvent);
                    if (userActionFileSystemEvent.Cancel)
                    {
                        return ResultServiceHelper.FormatNewWarning("Cancel");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Raised after every attempted action with the result so far; on success that result is
        /// null, not the OK result the caller gets.
        /// </summary>
        private void DoAfterUserActionFileSystem(FileSystemActionType action, IResult result, params string[] fullPath)
        {
            if (AfterUserActionFileSystem != null)
            {
                using (IOxUserActionFileSystemArgs userActionFileSystemEvent = new UserActionFileSystemArgs(action, result, fullPath))
                {
                    AfterUserActionFileSystem(this, userActionFileSystemEvent);
                }
            }
        }
        #endregion

        /// <summary>
        /// Clear disposes the list entries before the base disposal runs, and the finally block
        /// keeps base disposal running even if that fails.
        /// </summary>
        protected override void ExpliciteDipose()
        {
            try
            {
                Clear();
            }
            finally
            {
                base.ExpliciteDipose();
            }
        }

        public OxListFileSystemContainerUC()
        {
            InitializeComponent();
            // Items are OxFileSystemInfo objects, so the list shows their Name rather than the
            // full path.
            FileSystemListBox.DisplayMember = "Name";
        }
        
        public void AddFileSystem(string fullPath)
        {
            // A path already in the list is ignored, so adding it twice keeps one entry.
            if (!FileSystemListBox.Items.Contains(fullPath))
            {
                FileSystemListBox.Items.Add(new OxFileSystemInfo(fullPath));
                // The first entry added to an unselected list becomes selected, which raises
                // FileSystemContainerSelectedChanged.
                if (!IsSelection())
                {
                    Selected(fullPath);
                }
            }
        }

        public void RemoveFileSystem(string fullPath)
        {
            if (FileSystemListBox.Items.Contains(fullPath))
            {
                int indexOld = FileSystemListBox.SelectedIndex;
                // The old selected index is needed to choose the next selection after the removal.
                if (indexOld == -1)
                {
                    return;
                }
                FileSystemListBox.Items.Remove(fullPath);
                if (FileSystemListBox.Items.Count == 0)
                {
                    return;
                }
                // Keeps a selection inside the shrunk list: with 5 entries and index 3 selected,
                // removal leaves 4, and 3 >= 3 selects the new last entry; with index 1 selected,
                // index 1 stays selected.
                if (indexOld >= FileSystemListBox.Items.Count - 1)
                {
                    FileSystemListBox.SelectedIndex = FileSystemListBox.Items.Count - 1;
                    return;
                }
                FileSystemListBox.SelectedIndex = indexOld;
            }
        }

        public void ChangedFileSystem(string fullPath)
        {

        }

        public void RenamedFileSystem(string oldFullPath, string fullPath)
        {
            // The renamed entry keeps its position and, if it was selected, its selection.
            int indexOld = FileSystemListBox.Items.IndexOf(oldFullPath);
            if (indexOld >= 0)
            {
                bool oldSelected = FileSystemListBox.SelectedIndex == indexOld;
                FileSystemListBox.Items.Remove(oldFullPath);
                // When the entry was last, its index is past the end after removal, e.g. index 2
                // of 3 leaves 2 entries, so it is appended instead and ends up at index 2 again.
                if (indexOld <= FileSystemListBox.Items.Count - 1)
                {
                    FileSystemListBox.Items.Insert(indexOld, new OxFileSystemInfo(fullPath));
                }
                else
                {
                    AddFileSystem(fullPath);
                }
                if (oldSelected)
                {
                    FileSystemListBox.SelectedIndex = indexOld;
                }
            }
        }

        private void FileSystemListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FileSystemContainerSelectedChanged != null)
            {
                // The selected item is passed as IOxFileSystemInfo, so handlers get null when the
                // selection is cleared.
                FileSystemContainerSelectedChanged(this, FileSystemListBox.SelectedItem as IOxFileSystemInfo);
            }
        }

        public bool IsSelected(string fullPath)
        {
            if (FileSystemListBox.SelectedItem == null)
            {
                return false;
            }
            return FileSystemListBox.SelectedItem.Equals(fullPath);
        }

        public void Selected(string fullPath)
        {
            if (FileSystemListBox.Items.Contains(fullPath))
            {
                FileSystemListBox.SelectedIndex = FileSystemListBox.Items.IndexOf(fullPath);
            }
        }

        public void Clear()
        {
            // Entries are disposed before they are dropped from the list; removing or renaming
            // single entries does not dispose them.
            CollectionUtils.DisposeAll(FileSystemListBox.Items);
            FileSystemListBox.Items.Clear();
        }
    
        public void SelectedFirst()
        {
            if (FileSystemListBox.Items.Count > 0)
            {
                FileSystemListBox.SelectedIndex = 0;
            }
        }

       public void SelectedLast()
        {
            if (FileSystemListBox.Items.Count > 0)
            {
                FileSystemListBox.SelectedIndex = FileSystemListBox.Items.Count - 1;
            }
        }
        

        public bool IsSelection()
        {
            return FileSystemListBox.SelectedItem != null;
        }

        public string FullPathSelected()
        {
            if (FileSystemListBox.SelectedItem == null)
            {
                return null;
            }
            // Id of the selected entry, which the action methods take as the full path.
            return ((IOxFileSystemInfo)FileSystemListBox.SelectedItem).Id;
        }

        /// <summary>
        /// One shared empty array returned whenever the list has no entries, so callers should not
        /// write into it.
        /// </summary>
        private static string[] Empty = CollectionUtils.EmptyArray<string>();

        [Browsable(false)]
        public string[] FilesSytem
        {
            get 
            {
                // Works on a snapshot of the list, so later changes to the list do not affect the
                // returned paths.
                IOxFileSystemInfo[] l = FilesSytemInfo;
                if (!CollectionUtils.IsElementArray(l))
                {
                    return Empty;
                }
                List<String> ls = new List<string>(l.Length);
                foreach (IOxFileSystemInfo fs in l)
                {
                    ls.Add(fs.Id);
                }
                return ls.ToArray();
            }
        }

        [Browsable(false)]
        public IOxFileSystemInfo[] FilesSytemInfo
        {
            get 
            {
                 // Returns a copied array; changing it does not change the list.
                 return CollectionUtils.CopyToArray<IOxFileSystemInfo>(FileSystemListBox.Items);
            }
        }

        [Browsable(false)]
        public IOxFileSystemInfo this[string fullPath]
        {
            get 
            {
                // Returns null when the path is not listed, so callers check first, as the action
                // methods do through CheckFullPath.
                if (FileSystemListBox.Items.Contains(fullPath))
                {
                    int index = FileSystemListBox.Items.IndexOf(fullPath);
                    return (IOxFileSystemInfo)FileSystemListBox.Items[index];
                }
                return null;
            }
        }

        #region Propritie

        [Category("FileSystemContainer")]
        [DefaultValue(true)]
        public bool EnabledContextMenu
        {
            get
            {
                return enabledContextMenu;
            }
            set
            {
                enabledContextMenu = value;
                // Detaching the strip when disabled stops the menu from opening at all, not only
                // its items.
                if (enabledContextMenu)
                {
                    FileSystemListBox.ContextMenuStrip = contextMenuStrip;
                }
                else
                {
                    FileSystemListBox.ContextMenuStrip = null;
                }
            }
        }

        [Category("FileSystemContainer")]
        [DefaultValue(FileSystemActionType.Default)]
        public FileSystemActionType FileActionType
        {
            get { return _FileActionType; }
            set { _FileActionType = value; }
        }

        [Category("FileSystemContainer")]
        [DefaultValue(FileSystemActionType.Default)]
        public FileSystemActionType DirectoryActionType
        {
            get { return _DirectoryActionType; }
            set { _DirectoryActionType = value; }
        }
        #endregion

        /// <summary>
        /// Null means the path is listed and the action may go on; otherwise an error result names
        /// the missing path.
        /// </summary>
        private IResult CheckFullPath(string fullPath)
        {
            if (!FileSystemListBox.Items.Contains(fullPath))
            {
               return ResultServiceHelper.FormatNewError("Not found : " + fullPath);
            }
            return null;
        }

        /// <summary>
        /// Matches the entries whose FileSystemType equals the type given to the constructor.
        /// </summary>
        private sealed class FindByTypeFile : ITCAbstractPredicate<IOxFileSystemInfo, OxFileSystemType>
        {
            override protected bool FctPredicate(IOxFileSystemInfo val)
            {
                return val.FileSystemType == Value;
            }
            public FindByTypeFile(OxFileSystemType fileType, System.Collections.Generic.IEnumerable<IOxFileSystemInfo> list)
                : base(fileType, list)
            {

            }
        }

        private bool AutorizedDelete(FileSystemActionType action)
        {
            // Tests one bit of the mask: a mask of Open combined with Delete allows delete and
            // open but not opening the containing folder.
            return (action & FileSystemActionType.Delete) == FileSystemActionType.Delete;
        }

        private bool AutorizedOpen(FileSystemActionType action)
        {
            return (action & FileSystemActionType.Open) == FileSystemActionType.Open;
        }

        private bool AutorizedOpenContainningFolder(FileSystemActionType action)
        {
            return (action & FileSystemActionType.OpenContainningFolder) == FileSystemActionType.OpenContainningFolder;
        }

        private IResult Unauthorized(FileSystemActionType action, string fullPath)
        {
            // Builds a result with code 503 that carries the refused path.
            return ResultServiceHelper.FormatNewResultService(503, fullPath);
        }

        private IResult GetError(FileSystemActionType action, string fullPath, Exception error)
        {
            // Builds an error result whose message is the path followed by the exception's
            // message, keeping the exception with it.
            return OxErrorHelper.GetResultError(fullPath + " : " + error.Message, error);
        }

        #region Open | OpenContainningFolder | Delete

        public IResult Open(string fullPath)
        {
            // Each step runs only while res is null, so the first refusal, cancel or error is what
            // gets reported and returned.
            IResult  res = CheckFullPath(fullPath);
            try
            {
                if (res == null)
                {
                    IOxFileSystemInfo fileInfo = this[fullPath];
                    // Entries that are not files are checked against DirectoryActionType.
                    if (!AutorizedOpen(fileInfo.FileSystemType == OxFileSystemType.File ? FileActionType : DirectoryActionType))
                    {
                        res = Unauthorized(FileSystemActionType.Open, fullPath);
                    }
                    else
                    {
                        res = DoBeforeUserActionFileSystem(FileSystemActionType.Open, fullPath);

                        if (res == null)
                        {
                            ShellCmdException er = ShellCmdUtils.ShellOpenFile(fullPath);
                            if (er != null)
                            {
                                res = GetError(FileSystemActionType.Open, fullPath, er);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs for every outcome, including a path that is not found or an action that is
                // refused, and also when an exception leaves the method.
                DoAfterUserActionFileSystem(FileSystemActionType.Open, res, fullPath);
            }
            if (res != null)
            {
                return res;
            }
            // A null result after every step means the open succeeded, so the caller gets an OK
            // result for the path.
            return ResultServiceHelper.NewResultOK(fullPath);
        }

        public IResult OpenContainningFolder(string fullPath)
        {
            IResult res = CheckFullPath(fullPath);
            try
            {
                if (res == null)
                {
                    IOxFileSystemInfo fileInfo = this[fullPath];

                    // Same mask choice as Open: files use FileActionType, everything else
                    // DirectoryActionType.
                    if (!AutorizedOpenContainningFolder(fileInfo.FileSystemType == OxFileSystemType.File ? FileActionType : DirectoryActionType))
                    {
                        res = Unauthorized(FileSystemActionType.OpenContainningFolder, fullPath);
                    }
                    else
                    {
                        res = DoBeforeUserActionFileSystem(FileSystemActionType.OpenContainningFolder, fullPath);
                        if (res == null)
                        {
                            ShellCmdException er = ShellCmdUtils.ShellOpenContainingFolder(fullPath);
                            if (er != null)
                            {
                                res = GetError(FileSystemActionType.OpenContainningFolder, fullPath, er);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Reports the outcome the same way as Open, whether the action ran, was refused or
                // was cancelled.
                DoAfterUserActionFileSystem(FileSystemActionType.OpenContainningFolder, res, fullPath);
            }
            if (res != null)
            {
                return res;
            }

            return ResultServiceHelper.NewResultOK(fullPath);
        }

        private IResult InnerDeleteFile(string fullPath)
        {
            // Errors from the delete are turned into an error result instead of leaving the
            // method.
            try
            {
                File.Delete(fullPath);
                return null;
            }
            catch (Exception er)
            {
                return GetError(FileSystemActionType.Delete, fullPath, er);
            }
        }

        private IResult InnerDeleteDirectory(string fullPath)
        {
            try
            {
                // Deletes recursively, with all files and subfolders.
                Directory.Delete(fullPath, true);
                return null;
            }
            catch (Exception er)
            {
                return GetError(FileSystemActionType.Delete, fullPath, er);
            }
        }

        public IResult Delete(string fullPath)
        {
            IResult res = CheckFullPath(fullPath);
            try
            {
                if (res == null)
                {
                    // Files and directories use different masks and different delete calls, so the
                    // same sequence is written out for each branch.
                    if (this[fullPath].FileSystemType == OxFileSystemType.File)
                    {
                        if (!AutorizedDelete(FileActionType))
                        {
                            res = Unauthorized(FileSystemActionType.Delete, fullPath);
                        }
                        else
                        {
                            res = DoBeforeUserActionFileSystem(FileSystemActionType.Delete, fullPath);
                            if (res == null)
                            {
                                res = InnerDeleteFile(fullPath);
                            }
                        }
                    }
                    else
                    {
                        if (!AutorizedDelete(DirectoryActionType))
                        {
                            res = Unauthorized(FileSystemActionType.Delete, fullPath);
                        }
                        else
                        {
                            res = DoBeforeUserActionFileSystem(FileSystemActionType.Delete, fullPath);
                            if (res == null)
                            {
                                res = InnerDeleteDirectory(fullPath);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Subscribers learn the delete outcome here; the list entry itself stays in the
                // list.
                DoAfterUserActionFileSystem(FileSystemActionType.Delete, res, fullPath);
            }
            if (res != null)
            {
                return res;
            }
            return ResultServiceHelper.NewResultOK(fullPath);
        }

        #endregion Open | OpenContainningFolder | Delete

        private void contextMenuStrip_Opened(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // With no selection the menu does not open.
            e.Cancel = !IsSelection();
            if (!e.Cancel)
            {
                if (((IOxFileSystemInfo)FileSystemListBox.SelectedItem).FileSystemType == OxFileSystemType.File)
                {
                    // The menu opens only when the selected entry's mask allows at least one
                    // action.
                    e.Cancel = !SetVisibled(FileActionType);
                }
                else
                {
                    e.Cancel = !SetVisibled(DirectoryActionType);
                }
            }
        }

        /// <summary>
        /// Shows and enables each menu item only if its bit is set in the mask, and returns whether
        /// any item is left.
        /// </summary>
        private bool SetVisibled(FileSystemActionType action)
        {
            deleteToolStripMenuItem.Enabled = AutorizedDelete(action);
            deleteToolStripMenuItem.Visible = deleteToolStripMenuItem.Enabled;

            openContainningFolderToolStripMenuItem.Enabled = AutorizedOpenContainningFolder(action);
            openContainningFolderToolStripMenuItem.Visible = openContainningFolderToolStripMenuItem.Enabled;
         
            openToolStripMenuItem.Enabled = AutorizedOpen(action);
            openToolStripMenuItem.Visible = openToolStripMenuItem.Enabled;

            return deleteToolStripMenuItem.Enabled || openContainningFolderToolStripMenuItem.Enabled || openToolStripMenuItem.Enabled;
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsSelection())
            {
                return;
            }
            // The result is disposed at once; subscribers get the outcome through
            // AfterUserActionFileSystem.
            using (Delete(FullPathSelected()))
            {

            }
        }

        private void openContainningFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsSelection())
            {
                return;
            }
            // As with delete, the returned result is only disposed here.
            using (OpenContainningFolder(FullPathSelected()))
            {

            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsSelection())
            {
                return;
            }
            // As with delete, the returned result is only disposed here.
            using (Open(FullPathSelected()))
            {

            }
        }
    }
}
