/*
 * Keeps a list control in step with a folder. Setting Path, or NamePath, which resolves to a Path,
 * clears the container and fills it with the folder's top-level entries that pass the watcher
 * filter. It then selects the first entry and points the FileSystemWatcher at the folder. The
 * watcher's Created, Deleted, Renamed and Changed handlers then add, remove, rename or refresh
 * entries, and a selection change in the container drives the preview panel. The container and the
 * preview can be replaced. Outside subscriptions to container events are kept in fields so that a
 * replacement container receives them.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using IxdeNia.Sys.OxIO;
using IxdeNia.Sys.Utils;
using DordeVel.Helpers;
using Ox.Sys.ModelException;

namespace DordeVel.UI
{
    /// <summary>
    /// Lists a watched folder in the left split panel and previews the selected entry in the right
    /// panel. The watcher marshals its events to the UI thread because its SynchronizingObject is
    /// this control.
    /// </summary>
    [ToolboxItem(true)]
    public class OxFileWatcherUserControl : OxUserControl
    {
        #region Variables
        /// <summary>
        /// Backing field for PreviewVisible. It is tracked apart from the split container's own
        /// collapsed state.
        /// </summary>
        private bool previewIsVisible;
        /// <summary>
        /// The preview currently shown in Panel2. The constructor, PreviewVisible and the watcher
        /// and selection handlers use it.
        /// </summary>
        private IOxFileSystemPreview _FileSystemPreview;
        /// <summary>
        /// The container currently shown in Panel1. The Path setter, the container events and every
        /// watcher handler act on it.
        /// </summary>
        private IOxFileSystemContainer _FileSystemContainer;
        /// <summary>
        /// These three fields hold the combined outside subscribers. The FileSystemContainer setter
        /// attaches them to each new container.
        /// </summary>
        private FileSystemContainerSelectedChangedHandler _SelectedChanged;
        private AfterUserActionFileSystemHandler _AfterUserAction;
        private BeforeUserActionFileSystemHandler _BeforeUserAction;
        #endregion
        #region Created Events

        #region FileSystemWatcher

        /// <summary>
        /// Subscribers are attached to the inner watcher, so they run on the UI thread as well.
        /// </summary>
        [Category("FileSystemWatcher")]
        public event FileSystemEventHandler FileSystemChanged
        {
            add
            {
                this.fileSystemWatcher.Changed += value;
            }
            remove
            {
                this.fileSystemWatcher.Changed -= value;
            }
        }

        /// <summary>
        /// The control's own Created handler is attached first in InitializeComponent, so outside
        /// subscribers run after the entry has been added to the list. The same order holds for
        /// Changed, Deleted and Renamed.
        /// </summary>
        [Category("FileSystemWatcher")]
        public event FileSystemEventHandler FileSystemCreated
        {
            add
            {
                this.fileSystemWatcher.Created += value;
            }
            remove
            {
                this.fileSystemWatcher.Created -= value;
            }
        }

        /// <summary>
        /// Container events forward to the FileSystemContainer property; the subscriptions are kept
        /// so that a container set later gets them too.
        /// </summary>
        [Category("FileSystemContainer")]
        public event FileSystemContainerSelectedChangedHandler FileSystemContainerSelectedChanged
        {
            // On the designer-built container, the control's own selection handler was attached in
            // InitializeComponent before any outside subscriber, so it runs first.
            add
            {
                _SelectedChanged += value;
                this.FileSystemContainer.FileSystemContainerSelectedChanged += value;
            }
            remove
            {
                _SelectedChanged -= value;
                this.FileSystemContainer.FileSystemContainerSelectedChanged -= value;
            }
        }

        [Category("FileSystemContainer")]
        public event AfterUserActionFileSystemHandler AfterUserActionFileSystem
        {
            add
            {
                _AfterUserAction += value;
                this.FileSystemContainer.AfterUserActionFileSystem += value;
            }
            remove
            {
                _AfterUserAction -= value;
                this.FileSystemContainer.AfterUserActionFileSystem -= value;
            }
        }

        [Category("FileSystemContainer")]
        public event BeforeUserActionFileSystemHandler BeforeUserActionFileSystem
        {
            add
            {
                _BeforeUserAction += value;
                this.FileSystemContainer.BeforeUserActionFileSystem += value;
            }
            remove
            {
                _BeforeUserAction -= value;
                this.FileSystemContainer.BeforeUserActionFileSystem -= value;
            }
        }
        [Category("FileSystemWatcher")]
        public event FileSystemEventHandler FileSystemDeleted
        {
            add
            {
                this.fileSystemWatcher.Deleted += value;
            }
            remove
            {
                this.fileSystemWatcher.Deleted -= value;
            }
        }

        /// <summary>
        /// Hidden from the property grid but still open to subscribers in code. The control itself
        /// attaches no handler to watcher errors.
        /// </summary>
        [Category("FileSystemWatcher")]
        [Browsable(false)]
        public event ErrorEventHandler FileSystemError
        {
            add
            {
                this.fileSystemWatcher.Error += value;
            }
            remove
            {
                this.fileSystemWatcher.Error -= value;
            }
        }

        [Category("FileSystemWatcher")]
        public event RenamedEventHandler FileSystemRenamed
        {
            add
            {
                this.fileSystemWatcher.Renamed += value;
            }
            remove
            {
                this.fileSystemWatcher.Renamed -= value;
            }
        }


        #endregion

        #endregion

        #region Created Properties

        #region FileSystemWatcher


        /// <summary>
        /// Changing Filter does not list the folder again. The listing uses the filter only on the
        /// next Path assignment that rebuilds it.
        /// </summary>
        [Browsable(true)]
        [Category("FileSystemWatcher")]
        [TypeConverter("System.Diagnostics.Design.StringValueConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue(@"*.*")]
        public string Filter
        {
            get
            {
                return this.fileSystemWatcher.Filter;
            }
            set
            {
                this.fileSystemWatcher.Filter = value;
            }
        }

        /// <summary>
        /// This also decides whether the Path listing includes top-level directories, but changing
        /// it does not rebuild the list. On the watcher it also reports events from nested folders,
        /// and the Created handler adds those to the same list.
        /// </summary>
        [DefaultValue(false)]
        [Category("FileSystemWatcher")]
        public bool IncludeSubdirectories
        {
            get
            {
                return this.fileSystemWatcher.IncludeSubdirectories;
            }
            set
            {
                this.fileSystemWatcher.IncludeSubdirectories = value;
            }
        }

        /// <summary>
        /// The default value matches FileSystemWatcher's own default notify filter.
        /// </summary>
        [DefaultValue(NotifyFilters.DirectoryName | NotifyFilters.FileName | NotifyFilters.LastWrite)]
        [Category("FileSystemWatcher")]
        public NotifyFilters NotifyFilter
        {
            get
            {
                return this.fileSystemWatcher.NotifyFilter;
            }
            set
            {
                this.fileSystemWatcher.NotifyFilter = value;
            }
        }

        /// <summary>
        /// Reading gives the watcher path. That path stays on the previous folder when the new one
        /// does not exist or the listing throws.
        /// </summary>
        [DefaultValue("")]
        [Editor("System.Diagnostics.Design.FSWPathEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeConverter("System.Diagnostics.Design.StringValueConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("FileSystemWatcher")]
        public string Path
        {
            get
            {
                return this.fileSystemWatcher.Path;
            }
            set
            {
                // At design time, or when Path.IdemTEXT(value) holds, only the watcher path is set
                // and the list is not rebuilt. At run time a directory that does not exist leaves
                // both the path and the list unchanged.
                if(!ComponentUtils.IsDesignMode(this) && !Path.IdemTEXT(value ))
                {
                    // Directory.Exists is false for null or empty text, for a path that names a
                    // file, and for a folder that cannot be accessed. At run time each of these is
                    // ignored without an error.
                    if (Directory.Exists(value))
                    {

                        // Events are suspended while the list is rebuilt, so watcher notifications
                        // do not interleave with it. The previous state is restored in finally
                        // even if enumeration throws.
                        bool valEnableRaisingEvents = this.fileSystemWatcher.EnableRaisingEvents;
                        try
                        {
                            this.fileSystemWatcher.EnableRaisingEvents = false;

                            FileSystemContainer.Clear();
                            DirectoryInfo dirInfo = new DirectoryInfo(value);

                            // The watcher filter also limits the listing, so the list and the
                            // events cover the same names. Only the top level is enumerated here.
                            foreach (FileSystemInfo fsInfo in dirInfo.GetFileSystemInfos(this.fileSystemWatcher.Filter))
                            {
                                // Directories are listed only when IncludeSubdirectories is on.
                                // Other entries are listed only when IsFileSystem, IsHiddenFile
                                // and IsOfflineFile are all false.
                                if (this.fileSystemWatcher.IncludeSubdirectories && fsInfo.IsDirectory())
                                {
                                    FileSystemContainer.AddFileSystem(fsInfo.FullName);
                                }
                                else if (!fsInfo.IsDirectory() && !fsInfo.IsFileSystem() && !fsInfo.IsHiddenFile() && !fsInfo.IsOfflineFile())
                                {
                                    FileSystemContainer.AddFileSystem(fsInfo.FullName);
                                }

                            }

                            // Selection happens only after every entry has been added, so it
                            // refers to the finished list.
                            FileSystemContainer.SelectedFirst();
                            // The watcher moves to the new folder only after the listing succeeds.
                            // If enumeration throws, the list is already cleared but the watcher
                            // keeps the old path.
                            this.fileSystemWatcher.Path = value;
                        }
                        finally
                        {
                            // If events were on, restoring them after the path change starts
                            // watching the new folder.
                            this.fileSystemWatcher.EnableRaisingEvents = valEnableRaisingEvents;
                        }
                    }
                }
                else
                    this.fileSystemWatcher.Path = value;

            }
        }

        /// <summary>
        /// Stores the name as given, even when design mode skips resolving it.
        /// </summary>
        private string _NamePath;

        [Category("FileSystemWatcher")]
        [DefaultValue("")]
        [Description("Variable d'environnement Socle Technique")]
        public string NamePath
        {
            get
            {
                return this._NamePath;
            }
            set
            {
                this._NamePath = value;

                // Null or empty is stored but leaves Path and the list as they are.
                if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(this._NamePath))
                {
                    if (IxdeNia.Sys.Utils.ComponentUtils.IsDesignMode(this))
                        return;

                    // The name is turned into a folder by GetDirInfo. Its DirFullName then goes
                    // through the Path setter, which ignores the name at run time if the folder
                    // does not exist.
                    IITCDirInfo dossier =  IOEnvironnementUtils.GetDirInfo(this._NamePath);
                    // Assigning through Path, rather than to the watcher directly, rebuilds the
                    // list for the resolved folder.
                    this.Path = dossier.DirFullName;

                }


            }
        }

       



        /// <summary>
        /// The Path setter saves and restores this value around a listing, so a value set here
        /// survives folder changes.
        /// </summary>
        [DefaultValue(false)]
        [Category("FileSystemWatcher")]
        public bool EnableRaisingEvents
        {
            get
            {
                return this.fileSystemWatcher.EnableRaisingEvents;
            }
            set
            {
                this.fileSystemWatcher.EnableRaisingEvents = value;
            }
        }



        #endregion

        #region FileSystemContainer

        /// <summary>
        /// Like FileActionType and DirectoryActionType, this reads and writes the current container
        /// only. A value set here is not copied to a container assigned later.
        /// </summary>
        [Category("FileSystemContainer")]
        public bool EnbledContextMenu
        {
            get
            {
                return FileSystemContainer.EnabledContextMenu;
            }
            set
            {

                FileSystemContainer.EnabledContextMenu = value;


            }
        }

        [Category("FileSystemContainer")]
        public FileSystemActionType FileActionType
        {
            get
            {
                return FileSystemContainer.FileActionType;
            }
            set
            {
                FileSystemContainer.FileActionType = value;
            }
        }

        [Category("FileSystemContainer")]
        public FileSystemActionType DirectoryActionType
        {
            get
            {
                return FileSystemContainer.DirectoryActionType;
            }
            set
            {
                FileSystemContainer.DirectoryActionType = value;
            }
        }


        #endregion

        #region FileSystemPreview
        /// <summary>
        /// Setting a new value removes and frees the current container first. Null leaves the panel
        /// empty, and a value that is not a Control throws after the old container is already gone.
        /// Watcher handlers, Path and the container events use the container set here.
        /// </summary>
        [Browsable(false)]
        public IOxFileSystemContainer FileSystemContainer
        {
            get { return _FileSystemContainer; }
            set
            {
                

                // Assigning the instance already in place does nothing, so that instance is not
                // freed.
                if (_FileSystemContainer != value)
                {
                    // The old container is taken off the panel before FreeAndNull releases it and
                    // clears the field.
                    splitContainer1.Panel1.Controls.Remove(_FileSystemContainer as Control);
                    ClassUtils.FreeAndNull(ref _FileSystemContainer);
                    if (value == null)
                        return;




                    Control ctl = value as Control;
                    if (ctl != null)
                    {
                        splitContainer1.Panel1.Controls.Add(ctl);
                        ctl.Location = new System.Drawing.Point(0, 0);
                        ctl.Dock = DockStyle.Fill;
                        ctl.TabIndex = 0;

                        _FileSystemContainer = value;
                        // The control's own selection handler is attached before the saved outside
                        // handlers, so the preview updates before they run.
                        value.FileSystemContainerSelectedChanged += FileSystemContainer_FileSystemContainerSelectedChanged;
                        value.FileSystemContainerSelectedChanged += _SelectedChanged;
                        value.AfterUserActionFileSystem += _AfterUserAction;
                        value.BeforeUserActionFileSystem += _BeforeUserAction;

                        return;
                    }

                    throw new OxInvalidCastException(value.GetType().FullName + " not control");

                }
            }
        }
        #endregion







        /// <summary>
        /// Follows the same replace rules as FileSystemContainer. PreviewVisible and the handlers
        /// use the preview set here.
        /// </summary>
        [Browsable(false)]
        public IOxFileSystemPreview FileSystemPreview
        {
            get
            {
                return _FileSystemPreview;
            }
            set
            {


                // Assigning the preview already in place does nothing.
                if (_FileSystemPreview != value)
                {
                    splitContainer1.Panel2.Controls.Remove(_FileSystemPreview as Control);
                    ClassUtils.FreeAndNull(ref _FileSystemPreview);
                    if (value == null)
                        return;

                    Control ctl = value as Control;
                    if (ctl != null)
                    {
                        splitContainer1.Panel2.Controls.Add(ctl);
                        ctl.Location = new System.Drawing.Point(0, 0);
                        ctl.Dock = DockStyle.Fill;
                        ctl.TabIndex = 0;

                        // Unlike the container, the preview has no events to attach again.
                        _FileSystemPreview = value;

                        return;
                    }

                    throw new OxInvalidCastException(value.GetType().FullName + " not control");

                }
            }
        }

        [Category("FileSystemPreview")]
        [DefaultValue(true)]
        public bool PreviewVisible
        {
            get
            {
                return previewIsVisible;
            }
            set
            {
                // Acts only on a real change. While the preview is hidden, selection changes are
                // ignored, so showing it again previews the current selection to catch up.
                if (previewIsVisible != value)
                {
                    if (value)
                    {
                        this.splitContainer1.Panel2Collapsed = false;
                        this.splitContainer1.Panel2.Show();
                        // Previews only when the container reports a selection, so
                        // FullPathSelected is not asked for a path when nothing is selected.
                        if (FileSystemContainer.IsSelection())
                            FileSystemPreview.Preview(FileSystemContainer.FullPathSelected());

                    }
                    else
                    {
                        this.splitContainer1.Panel2Collapsed = true;
                        this.splitContainer1.Panel2.Hide();
                    }
                    previewIsVisible = value;
                }

            }
        }


        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// The constructor sets previewIsVisible first, so it matches the declared default. It then
        /// builds the child controls and stores the designer-built list and preview as the current
        /// container and preview.
        /// </summary>
        public OxFileWatcherUserControl() : base()
        {
            // Set before InitializeComponent so the field matches the DefaultValue(true) of
            // PreviewVisible.
            previewIsVisible = true;

            InitializeComponent();

            // Both properties start on the designer-built controls, so the first replacement frees
            // those controls.
            this._FileSystemPreview = this.FilePreview;
            this._FileSystemContainer = this.FileContainer;
        }
        #endregion

        #region EVENTS METHODS
        /// <summary>
        /// Refreshes the changed entry, and re-previews it only when it is the selected one.
        /// </summary>
        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            
            // Each watcher handler returns at design time, so real folder events never edit the
            // list shown in the designer.
            if (ComponentUtils.IsDesignMode(this))
                return;

            this.FileSystemContainer.ChangedFileSystem(e.FullPath);
            // Unlike the selection handler, this previews the changed file even while
            // PreviewVisible is false.
            if (FileSystemContainer.IsSelected(e.FullPath))
                this.FileSystemPreview.Preview(e.FullPath);

        }
        private void fileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (ComponentUtils.IsDesignMode(this))
                return;
            
            // The listing's directory, hidden and offline checks are not applied here. Only the
            // watcher's Filter limits which created paths reach the list.
            FileSystemContainer.AddFileSystem(e.FullPath);
        }

        private void fileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (ComponentUtils.IsDesignMode(this))
                return;
            
            // The path is handed to the container as reported, whether it named a file or a
            // folder.
            FileSystemContainer.RemoveFileSystem(e.FullPath);
        }
        /// <summary>
        /// Passes both the old and the new path, so the container can replace the existing entry.
        /// </summary>
        private void fileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            if (ComponentUtils.IsDesignMode(this))
                return;

            FileSystemContainer.RenamedFileSystem(e.OldFullPath, e.FullPath);
        }
        #endregion

        #region FileSystemPrivew Events
        /// <summary>
        /// Attached both to the designer-built container in InitializeComponent and to any
        /// container set through FileSystemContainer.
        /// </summary>
        private void FileSystemContainer_FileSystemContainerSelectedChanged(object sender, IOxFileSystemInfo arg)
        {
            if (ComponentUtils.IsDesignMode(this))
                return;

            // The preview is not updated while hidden; PreviewVisible refreshes it when it is
            // shown again.
            if (!this.PreviewVisible)
                return;

            // A null argument means nothing is selected, so the preview is cleared.
            if (arg != null)
                FileSystemPreview.Preview(arg.Id);
            else
                FileSystemPreview.Clear();
        }
        #endregion

        #region Designer

        private IContainer components;
        private FileSystemWatcher fileSystemWatcher;
        private SplitContainer splitContainer1;
        /// <summary>
        /// The two designer-built defaults, copied into the backing fields by the constructor.
        /// </summary>
        private OxTextFilePreviewUC FilePreview;
        private OxListFileSystemContainerUC FileContainer;

        /// <summary>
        /// The watcher is never added to a components container, so it is disposed explicitly here,
        /// after any designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (fileSystemWatcher != null))
            {
                fileSystemWatcher.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The watcher is set up between BeginInit and EndInit, so enabling events takes effect at
        /// EndInit. The control's own handlers are attached here, before any caller can subscribe.
        /// The split and child sizes are the designer layout, and the Fill docks make them follow
        /// the control's size.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileSystemWatcher = new FileSystemWatcher();
            this.splitContainer1 = new SplitContainer();
            this.FileContainer = new OxListFileSystemContainerUC();
            this.FilePreview = new OxTextFilePreviewUC();
            ((ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Changed += new FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcher.Created += new FileSystemEventHandler(this.fileSystemWatcher_Created);
            this.fileSystemWatcher.Deleted += new FileSystemEventHandler(this.fileSystemWatcher_Deleted);
            this.fileSystemWatcher.Renamed += new RenamedEventHandler(this.fileSystemWatcher_Renamed);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.FileContainer);
            this.splitContainer1.Panel2.Controls.Add(this.FilePreview);
            this.splitContainer1.Size = new System.Drawing.Size(761, 565);
            this.splitContainer1.SplitterDistance = 354;
            this.splitContainer1.TabIndex = 0;
            // 
            // FileContainer
            // 
            this.FileContainer.Dock = DockStyle.Fill;
            this.FileContainer.Location = new System.Drawing.Point(0, 0);
            this.FileContainer.Margin = new Padding(0);
            this.FileContainer.Name = "FileContainer";
            this.FileContainer.Size = new System.Drawing.Size(354, 565);
            this.FileContainer.TabIndex = 0;
            this.FileContainer.FileSystemContainerSelectedChanged += new FileSystemContainerSelectedChangedHandler(this.FileSystemContainer_FileSystemContainerSelectedChanged);
            // 
            // FilePreview
            // 
            this.FilePreview.Dock = DockStyle.Fill;
            this.FilePreview.Location = new System.Drawing.Point(0, 0);
            this.FilePreview.Name = "FilePreview";
            this.FilePreview.Size = new System.Drawing.Size(403, 565);
            this.FilePreview.TabIndex = 0;
            // 
            // OxFileWatcherUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "OxFileWatcherUserControl";
            this.Size = new System.Drawing.Size(761, 565);
            ((ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
