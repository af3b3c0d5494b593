/*
 * Static helpers for DevExpress grid views. They turn the selected row handles of a ColumnView
 * into MiroVanRow or OxEntityRow snapshots, fetch a typed row, and build a GridColumn from a
 * description entity's display options. They also select and focus a row, copy through
 * IClipboardSupport with a temporary header setting, and reduce row arrays to their data objects.
 * Most methods that take a ColumnView check it first and throw OxArgumentNullException on null;
 * CreateGridColumn does not check its view.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Entity;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI
{
public static class MiroVanGridViewHelper
{
   /// <summary>
   /// Shared empty result, so GetSelectedDatas hands back this one instance instead of null
   /// whenever nothing is selected.
   /// </summary>
   private static MiroVanRow[] emptyDataRows = CollectionUtils.EmptyArray<MiroVanRow>();

   static MiroVanGridViewHelper ()
   {
   }

   public static MiroVanRow[] EmptyDataRows
   {
	  get { return emptyDataRows;}
   }

   #region GetRow

   /// <summary>
   /// Plain cast of the grid's row object, with no view check, so a row object that is not a T
   /// raises InvalidCastException here.
   /// </summary>
   internal static T InnerGetRow<T>(ColumnView columnView, int rowHandle) where T: IEntity
   {
	  return (T) columnView.GetRow(rowHandle);
   }

   /// <summary>
   /// Adds the column to cv.Columns first, then copies caption, field, order and the per-member
   /// display flags onto it.
   /// </summary>
   public static GridColumn CreateGridColumn(ColumnView cv, IDescriptionMemberEntity descriptionMemberEntity)
   {
	  var column = cv.Columns.Add();
	  column.Caption = descriptionMemberEntity.Infos.Name;
	  column.FieldName = descriptionMemberEntity.Infos.FieldName;
	  column.VisibleIndex = descriptionMemberEntity.Infos.Order;
	  column.Visible = descriptionMemberEntity.Options.MemberDisplayOptions.Visible;
	  column.OptionsColumn.AllowFocus = descriptionMemberEntity.Options.MemberDisplayOptions.AllowFocus;
	  // AllowGroup and AllowSort take DevExpress DefaultBoolean, so the bool is mapped to True or
	  // False explicitly and Default is never used.
	  column.OptionsColumn.AllowGroup = (descriptionMemberEntity.Options.MemberDisplayOptions.AllowGroup) ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
	  column.OptionsColumn.AllowMove = descriptionMemberEntity.Options.MemberDisplayOptions.AllowMove;
	  column.OptionsColumn.AllowSort = (descriptionMemberEntity.Options.MemberDisplayOptions.AllowSort) ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
	  column.OptionsColumn.AllowEdit = descriptionMemberEntity.Options.MemberDisplayOptions.AllowEdit;
	  column.OptionsColumn.AllowShowHide = descriptionMemberEntity.Options.MemberDisplayOptions.AllowShowHide;
	  column.OptionsColumn.ShowCaption = descriptionMemberEntity.Options.MemberDisplayOptions.ShowCaption;
	  return column;
   }

   /// <summary>
   /// Can Throw OxArgumentNullException
   /// </summary>
   public static T GetRow<T>(ColumnView columnView, int rowHandle) where T: IEntity
   {
	  if (columnView == null)
		 throw new OxArgumentNullException("columnView");

	  return InnerGetRow<T>(columnView, rowHandle);
   }

   #endregion GetRow

   #region GetSelectedDatas, GetSelectedEntities

   /// <exception cref="OxArgumentNullException"></exception>
   public static MiroVanRow[] GetSelectedDatas(ColumnView columnView)
   {
	  if (columnView == null)
		 throw new OxArgumentNullException("columnView");

	  // Handles come straight from the view, in the order GetSelectedRows gives them.
	  int[] selCells = columnView.GetSelectedRows();

	  if (CollectionUtils.IsElementArray(selCells))
	  {
		 var dataRows = new List<MiroVanRow>(selCells.Length);

		 // Each MiroVanRow reads its row object when it is built, so the array is a snapshot taken
		 // at call time.
		 foreach (int rowHandle in selCells)
			dataRows.Add(new MiroVanRow(columnView, rowHandle));

		 return dataRows.ToArray();
	  }

	  return emptyDataRows;
   }

   public static OxEntityRow<T>[] GetSelectedEntities<T>(ColumnView columnView) where T: IEntity
   {
	  if (columnView == null)
		 throw new OxArgumentNullException("columnView");

	  int[] selCells = columnView.GetSelectedRows();

	  // Same flow as GetSelectedDatas, but the rows are typed and expose Entity as T.
	  if (CollectionUtils.IsElementArray(selCells))
	  {
		 var dataRows = new List<OxEntityRow<T>>(selCells.Length);

		 foreach (int rowHandle in selCells)
			dataRows.Add(new OxEntityRow<T>(columnView, rowHandle));

		 return dataRows.ToArray();
	  }

	  // Unlike GetSelectedDatas, returns the result of CollectionUtils.EmptyArray for the entity
	  // type rather than the shared MiroVanRow array.
	  return CollectionUtils.EmptyArray<OxEntityRow<T>>();
   }

   #endregion GetSelectedDatas


   #region General

   /// <exception cref="OxArgumentNullException"></exception>
   public static void SelectRowAndFocus(ColumnView columnView, int rowHandle)
   {
	  if (columnView == null)
		 throw new OxArgumentNullException("columnView");

	  // Selects the row, then moves focus to the same handle.
	  columnView.SelectRow(rowHandle);
	  columnView.FocusedRowHandle = rowHandle;
   }

   #endregion General

   #region Clipboard

   /// <summary>
   /// Saves the clipboard's header flag, applies withColumnHeaders for this one Copy, and the
   /// finally block puts the saved value back even when Copy throws.
   /// </summary>
   public static void CopyToClipboard(IClipboardSupport clipboard, bool withColumnHeaders)
   {
	  bool ini = clipboard.CopyToClipboardWithColumnHeaders;

	  try
	  {
		 clipboard.CopyToClipboardWithColumnHeaders = withColumnHeaders;
		 clipboard.Copy();
	  }
	  finally
	  {
		 clipboard.CopyToClipboardWithColumnHeaders = ini;
	  }


   }
   #endregion Clipboard

   #region UtilityConverter

   /// <summary>
   /// Returns each row's Data in input order; when IsElementArray rejects the input, a new empty
   /// object array is returned instead.
   /// </summary>
   public static object[] MiroVanRowArrayToObjectArray(MiroVanRow[] dataRow)
   {
	  if (!CollectionUtils.IsElementArray(dataRow))
		 return CollectionUtils.EmptyArray<object>();

	  var list = new List<object>(dataRow.Length);

	  foreach (MiroVanRow tmp in dataRow)
		 list.Add(tmp.Data);

	  return list.ToArray();
   }
   #endregion UtilityConverter
}



}
