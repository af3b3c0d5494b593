/*
 * Captures one grid row as its view, its handle and the object ColumnView.GetRow returned at
 * construction; OxEntityRow<T> reads that same object as a typed Entity, and the internal
 * constructors limit creation to this assembly.
 */
using System;
using DevExpress.XtraGrid.Views.Base;
using Ox.Sys;
using Ox.Sys.OxServices.Entity;

namespace DordeVel.UI
{

public class MiroVanRow: OxObject
{
   #region Properties

   private ColumnView columnView;
   private int rowHandle;
   private object data;
   #endregion Properties


   #region Getters
   public ColumnView ColumnView
   {
	  get	{	return columnView;}
   }

   public object Data
   {
	  get	{	return data;}
   }

   public int RowHandle
   {
	  get {	return rowHandle; }
   }

   #endregion Getters

   internal MiroVanRow(ColumnView columnView, int rowHandle)
   {
	  this.rowHandle = rowHandle;
	  data = columnView.GetRow(rowHandle);
	  this.columnView = columnView;
   }
}


[Serializable]
public sealed class OxEntityRow<T>: MiroVanRow where T: IEntity
{
   public T Entity
   {
	  // Casts Data on every read, so a row object that is not a T throws here.
	  get { return (T) Data; }
   }

   internal OxEntityRow(ColumnView columnView, int rowHandle): base(columnView, rowHandle)
   {
	  
   }
}
}
