/*
 * PropertyGrid that expands and collapses items automatically as the selection moves, according to
 * ItemsBehavior. UnFoldAll expands every item when that mode is set at run time and whenever the
 * selected objects change. The two UnFoldSelectedItem modes expand the newly selected item. In the
 * FoldOldItem mode, the top-level ancestor of the previous selection is also collapsed unless it
 * is the new one's as well. The constructor sets categorized sorting, visible help and a hidden
 * toolbar.
 */
namespace DordeVel.UI.CommonControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;


    [DefaultProperty("ItemsBehavior"), Serializable()]
    public class OxPropertyGrid : PropertyGrid
    {

        #region Grid You Can See Now :-)

        /// <summary>
        /// Walks up until reaching an item whose parent is missing, a category or the root, which
        /// is the topmost property below its category. For example, Width inside Size under the
        /// Layout category returns Size. If a disposed item is hit during the walk, the item
        /// reached so far is returned.
        /// </summary>
        public GridItem FindParentGridItem(GridItem gridItem)
        {
            try
            {
                if (gridItem.Parent == null) return gridItem;
                if (gridItem.Parent.GridItemType == GridItemType.Category || gridItem.Parent.GridItemType == GridItemType.Root) return gridItem;
                return FindParentGridItem(gridItem.Parent);
            }
            catch (ObjectDisposedException)
            {
                return gridItem;
            }
        }

        /// <summary>
        /// Compares top-level ancestors by reference. A null oldItem compares null with a non-null
        /// result, so it gives false.
        /// </summary>
        public bool IsParent(GridItem newItem, GridItem oldItem)
        {
            GridItem gridItem = FindParentGridItem(newItem);
            return (oldItem != null ? FindParentGridItem(oldItem) : null) == gridItem;
        }

        /// <summary>
        /// Collapses the same topmost ancestor that FindParentGridItem would find, leaving
        /// non-expandable items alone; if a disposed parent is hit, the current item is collapsed
        /// instead.
        /// </summary>
        private void FoldOldItem(GridItem oldItem)
        {
            try
            {
                if (oldItem.Parent == null || oldItem.Parent.GridItemType == GridItemType.Category ||
                    oldItem.Parent.GridItemType == GridItemType.Root)
                {
                    if (oldItem.Expandable) oldItem.Expanded = false;
                }
                else
                {
                    FoldOldItem(oldItem.Parent);
                }
            }
            catch (ObjectDisposedException)
            {
                if (oldItem.Expandable) oldItem.Expanded = false;
            }
        }

        #endregion      
        #region Public Properties

        [Category("OxBehavior"), Browsable(true), DefaultValue(GridItemsBehavior.UnFoldSelectedItemFoldOldItem)]
        public GridItemsBehavior ItemsBehavior
        {
            get { return itemsBehavior; }
            set
            {
                itemsBehavior = value;
                // Expands immediately only at run time; in design mode the value is just stored.
                if (itemsBehavior == GridItemsBehavior.UnFoldAll && !DesignMode) ExpandAllGridItems();

            }
        }


        #endregion Properties
        #region Protected

        protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
        {
            base.OnSelectedGridItemChanged(e);
            // None and UnFoldAll do nothing when the selection changes; UnFoldAll expands only on
            // object changes and when the mode is set.
            switch (itemsBehavior)
            {
                case GridItemsBehavior.None:
                    break;
                case GridItemsBehavior.UnFoldAll:
                    break;
                case GridItemsBehavior.UnFoldSelectedItem:
                case GridItemsBehavior.UnFoldSelectedItemFoldOldItem:

                    // Runs in both UnFoldSelectedItem modes, so the new selection is expanded in
                    // either.
                    if (e.NewSelection.Expandable)
                        e.NewSelection.Expanded = true;


                    if ((e.NewSelection.GridItemType == GridItemType.Property ||
                        e.NewSelection.GridItemType == GridItemType.ArrayValue))
                    {
                        // The old branch is folded only in FoldOldItem mode, when the old
                        // selection sits below a category and belongs to a different top-level
                        // item. Moving from Size.Width to Size.Height keeps Size open, while
                        // moving from Size.Width to Location folds Size.
                        if (itemsBehavior == GridItemsBehavior.UnFoldSelectedItemFoldOldItem &&
                           e.OldSelection != null &&
                           e.OldSelection.GridItemType != GridItemType.Category &&
                           e.OldSelection.GridItemType != GridItemType.Root &&
                           !IsParent(e.NewSelection, e.OldSelection))
                        {
                            FoldOldItem(e.OldSelection);
                        }
                    }
                    else if (e.OldSelection != null)
                    {
                        // When the new selection is not a property or array value (for example a
                        // category), a previously selected property is folded in both
                        // UnFoldSelectedItem modes, not only in FoldOldItem.
                        if ((e.OldSelection.GridItemType == GridItemType.Property || e.OldSelection.GridItemType == GridItemType.ArrayValue))
                            FoldOldItem(e.OldSelection);
                    }

                    break;
                default:
                    break;
            }


        }

        protected override void OnSelectedObjectsChanged(EventArgs e)
        {
            base.OnSelectedObjectsChanged(e);

            if (itemsBehavior == GridItemsBehavior.UnFoldAll)
                ExpandAllGridItems();
        }

        #endregion Protected
        #region Private Variables

        /// <summary>
        /// Matches the DefaultValue attribute on ItemsBehavior.
        /// </summary>
        private GridItemsBehavior itemsBehavior = GridItemsBehavior.UnFoldSelectedItemFoldOldItem;

        #endregion

        #region constructor

        public OxPropertyGrid()
        {
            // These base settings are applied once at construction; changing the base properties
            // later overrides them.
            base.UseCompatibleTextRendering = true;
            base.HelpVisible = true;
            base.PropertySort = PropertySort.Categorized;
            base.ToolbarVisible = false;
        }

        #endregion
    }
}
