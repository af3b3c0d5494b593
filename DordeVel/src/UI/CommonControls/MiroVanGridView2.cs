/*
 * A DevExpress grid control that builds columns from an entity type's description and returns
 * focused or selected rows as entities. It can also save and restore view layouts to files or
 * streams, and it copies to the clipboard through IClipboardSupport. Most grid operations pass
 * straight through to MiroVanGridViewHelper or to the view. Overloads without a view argument act
 * on MainView, while the current-entity and clipboard members act on FocusedView. The file-based
 * layout methods open the file themselves, call the stream overloads with leaveToOpen true, and
 * close the file in a finally block.
 */
#region Using Directives

using System;


using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;


using DordeVel.UI.UIInterfaces;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Ox.Sys.ModelException;
using System.IO;
using DevExpress.Utils;
using System.Windows.Forms;

#endregion Using Directives

namespace DordeVel.UI.CommonControls
{
    public class MiroVanGridView2 : DevExpress.XtraGrid.GridControl, IClipboardSupport
    {

        #region Grid View

        /// <summary>
        /// Column creation is left to the helper; BuildGridView calls this once per described
        /// member and ignores the returned column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn CreateGridColumn(DevExpress.XtraGrid.Views.Base.ColumnView cv, IDescriptionMemberEntity descriptionMemberEntity)
        {
            return MiroVanGridViewHelper.CreateGridColumn(cv, descriptionMemberEntity);
        }

        public void SelectRowAndFocus(DevExpress.XtraGrid.Views.Base.ColumnView columnView, int rowHandle)
        {

            MiroVanGridViewHelper.SelectRowAndFocus(columnView, rowHandle);
        }

        /// <summary>
        /// Does nothing when MainView is not a ColumnView, so calling it on other view kinds is
        /// harmless.
        /// </summary>
        public void ClearColumnView()
        {
            DevExpress.XtraGrid.Views.Base.ColumnView cv = (this.MainView as DevExpress.XtraGrid.Views.Base.ColumnView);
            if (cv != null)
            {
                ClearColumnView(cv);
            }
        }
        public void ClearColumnView(DevExpress.XtraGrid.Views.Base.ColumnView columnView)
        {
            columnView.Columns.Clear();
        }


        /// <summary>
        /// When MainView is not a ColumnView the call silently does nothing and no columns are
        /// built.
        /// </summary>
        public void BuildGridView(Type typeOfEntity)
        {
            if (this.MainView is DevExpress.XtraGrid.Views.Base.ColumnView)
            {
                BuildGridView(typeOfEntity, (DevExpress.XtraGrid.Views.Base.ColumnView)this.MainView);
            }
        }
        public void BuildGridView(Type typeOfEntity, DevExpress.XtraGrid.Views.Base.ColumnView columnView)
        {
            // Existing columns are removed first, so building for another type replaces the
            // columns instead of appending to them.
            columnView.Columns.Clear();

            // Each member of the type's description yields one column, in the order Members
            // enumerates them.
            IDescriptionEntity desc = ServicePropertyInfosHelper.GetDescriptionMemberEntity(typeOfEntity);

            foreach (IDescriptionMemberEntity descMemb in desc.Members)
            {
                CreateGridColumn(columnView, descMemb);
            }

        }

        public MiroVanRow[] GetSelectedData(DevExpress.XtraGrid.Views.Base.ColumnView columnView)
        {
            return MiroVanGridViewHelper.GetSelectedDatas(columnView);
        }

        public OxEntityRow<T>[] GetSelectedEntities<T>(DevExpress.XtraGrid.Views.Base.ColumnView columnView) where T : IEntity
        {
            return MiroVanGridViewHelper.GetSelectedEntities<T>(columnView);
        }


        /// <summary>
        /// The cast throws if the row at rowHandle is not a T.
        /// </summary>
        public T GetEntity<T>(DevExpress.XtraGrid.Views.Base.ColumnView columnView, int rowHandle) where T : IEntity
        {
            return (T)GetEntity(columnView, rowHandle);
        }

        /// <summary>
        /// Unlike GetEntity&lt;T&gt;, a missing row is checked first and gives default(T) instead
        /// of a cast of null.
        /// </summary>
        public T GetCurrentEntity<T>() where T : IEntity
        {
            object o = this.GetCurrentEntity();
            if (o == null)
            {
                return default(T);
            }
            return (T)o;
        }

        public object GetEntity(DevExpress.XtraGrid.Views.Base.ColumnView columnView, int rowHandle)
        {
            return columnView.GetRow(rowHandle);
        }

        public object GetCurrentEntity()
        {
            // FocusedView rather than MainView is used, so when a detail view has focus its
            // focused row is returned. The result is null when the focused view is not a
            // ColumnView.
            DevExpress.XtraGrid.Views.Base.ColumnView focusedView = (this.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView);
            if (focusedView != null)
            {
                return focusedView.GetRow(focusedView.FocusedRowHandle);
            }
            return null;
        }


        public IResult SaveLayout(string pathFileName)
        {
            return this.SaveLayout(this.MainView, pathFileName);
        }
        public IResult SaveLayout(DevExpress.XtraGrid.Views.Base.BaseView view, string pathFileName)
        {
            // FileMode.Create overwrites an existing layout file. A failure to open the file is
            // returned as the error result instead of being thrown.
            var fsRes = OxFileUtils.GetFileStream(pathFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            if (fsRes.IsError) return fsRes;
            
            try
            {
                // leaveToOpen is true so the stream overload leaves the file open. The finally
                // block then closes and disposes it whether saving succeeded or threw; an
                // exception from the view still propagates after cleanup.
                SaveLayout(view, fsRes.Data, true);
                return ResultServiceHelper.NewResultOK();                
            }
            finally
            {
                fsRes.Data.Close();
                fsRes.Dispose();
            }

        }

        public void SaveLayout(Stream stream, bool leaveToOpen)
        {
            SaveLayout(MainView, stream, leaveToOpen);
        }




        /// <summary>
        /// Arguments are checked before anything is written. FullLayout saves every layout option
        /// of the view, and when leaveToOpen is false the caller's stream is closed afterwards.
        /// </summary>
        public void SaveLayout(BaseView view, Stream stream, bool leaveToOpen)
        {
            if (view == null) throw new OxArgumentNullException("view");
            if (stream == null) throw new OxArgumentNullException("stream");
            if (!stream.CanWrite) throw new OxArgumentException("stream CanWrite = false");           

            view.SaveLayoutToStream(stream, OptionsLayoutBase.FullLayout);

            if (!leaveToOpen)
                stream.Close();

        }

        public void LoadLayout(Stream stream, bool leaveToOpen)
        {
            LoadLayout(MainView, stream, leaveToOpen);
        }

        /// <summary>
        /// Mirrors the save path: the same checks, but CanRead instead of CanWrite, and the same
        /// closing rule for leaveToOpen.
        /// </summary>
        public void LoadLayout(BaseView view, Stream stream, bool leaveToOpen)
        {
            if (view == null) throw new OxArgumentNullException("view");
            if (stream == null) throw new OxArgumentNullException("stream");
            if (!stream.CanRead) throw new OxArgumentException("stream CanRead = false");

            view.RestoreLayoutFromStream(stream, OptionsLayoutBase.FullLayout);

            if (!leaveToOpen)
                stream.Close();
        }

        public Ox.Sys.OxServices.Contracts.IResult LoadLayout(string pathFileName)
        {
            return LoadLayout(MainView, pathFileName);
        }

        public Ox.Sys.OxServices.Contracts.IResult LoadLayout(DevExpress.XtraGrid.Views.Base.BaseView view, string pathFileName)
        {
            // FileMode.Open does not create a file, so a missing layout file comes back as
            // whatever error result GetFileStream reports, and the view is left unchanged.
            var fsRes = OxFileUtils.GetFileStream(pathFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            if (fsRes.IsError) return fsRes;

            try
            {
                LoadLayout(view, fsRes.Data, true);
                return ResultServiceHelper.NewResultOK();
            }
            finally
            {
                fsRes.Data.Close();
                fsRes.Dispose();
            }

        }


        #endregion Grid View


        #region Constructors

        /// <summary>
        /// The embedded navigator is shown, but its append, cancel-edit, edit, end-edit and remove
        /// buttons are hidden; the other navigator buttons keep their defaults.
        /// </summary>
        public MiroVanGridView2() : base()
        {
            UseEmbeddedNavigator = true;
            this.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.EmbeddedNavigator.Buttons.Remove.Visible = false;
        }

        #endregion Constructors


        #region Public Methods

        public void CopyToClipboard()
        {

            if (this.FocusedView != null)
                this.FocusedView.CopyToClipboard();
        }

        /// <summary>
        /// Only the FocusedView null check happens here; the helper receives the whole grid and
        /// decides what to copy and how headers are added.
        /// </summary>
        public void CopyToClipboard(bool withColumnHeaders)
        {
            if (this.FocusedView != null)
            {
                MiroVanGridViewHelper.CopyToClipboard(this, withColumnHeaders);
            }


        }

        /// <summary>
        /// Reads and writes the option on the focused GridView only. When the focused view is
        /// another kind, get returns false and set is ignored.
        /// </summary>
        bool IClipboardSupport.CopyToClipboardWithColumnHeaders
        {
            get
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = this.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                return gridView!=null && gridView.OptionsBehavior.CopyToClipboardWithColumnHeaders;
            }
            set
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = this.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridView != null)
                     gridView.OptionsBehavior.CopyToClipboardWithColumnHeaders = value;
               
            }
        }

        /// <summary>
        /// Both explicit interface members forward to the public CopyToClipboard overloads, so the
        /// FocusedView null check applies to them as well.
        /// </summary>
        void IClipboardSupport.Copy()
        {
            this.CopyToClipboard();
        }

        void IClipboardSupport.Copy(bool withColumnHeaders)
        {
            this.CopyToClipboard(withColumnHeaders);
        }



        #endregion Public Methods


    }


}
