/*
 * Opens the product, order, customer and quotation list dialogs from a form. A row limit applies
 * when the database is not local. Each View method shows the wait cursor and first refuses when
 * the count cached in CheckInstalledDataHelper already exceeds the limit. It then loads all rows
 * for the shared identity and either opens the matching list form modally or warns that there is
 * nothing to show or too much. When the owner is the Main form, matching methods on Main run after
 * the dialog closes, and a finally restores the default cursor.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using DordeVel.UI;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Resources;
using Ox.CommonCRUDServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.DataPlug.Application.UI;
using System.Windows.Forms;
using Ox.Sys.OxServices.Contracts;
using Ox.DataPlug.Application.Classes;

namespace Ox.DataPlug.Application.Helper
{
    internal static class MainHelper
    {
        #region Members...
        /// <summary>
        /// Row limit for the list dialogs, applied only when DataHelper.IsLocalDB is false; it is
        /// also formatted into the too-many-rows warnings.
        /// </summary>
        private static int _cstDataVisualizeMaximum = 100000;
        #endregion

        #region Methods...
        /// <summary>
        /// Shows the product list; ProductListForm receives whether the owner is the Main form.
        /// </summary>
        public static void ViewProducts(OxForm owner)
        {
            using (var productCRUDService = new ProductCRUDService())
            {
                try
                {
                    // Set inside the try so the finally below always restores the default cursor.
                    owner.Cursor = Cursors.WaitCursor;

                    // Uses the cached count before any rows are loaded, so an oversized remote
                    // table is refused without running the Select.
                    if (!DataHelper.IsLocalDB && CheckInstalledDataHelper.DataPlugCurrentInfos.Products > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner,
                                        STRUtils.Format(SR.CantViewProducts, _cstDataVisualizeMaximum),
                                        owner.Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    // Loads every product row for the shared identity; the size of this list
                    // drives the branches below.
                    var dataProductList = productCRUDService.Select(InnerServicesHelper.Identity);
                    if (dataProductList.Count != 0)
                    {
                        // Products use a strict bound, so on a remote database exactly 100000 rows
                        // do not open the form, while the other View methods accept that count.
                        if (DataHelper.IsLocalDB || dataProductList.Count < _cstDataVisualizeMaximum)
                        {
                            using (var dataProductForm = new ProductListForm(owner is Main))
                            {
                                dataProductForm.ShowDialog(owner);

                                // Main.ProductsToUpdate runs only after the modal dialog has
                                // closed; other owners skip it.
                                if (owner is Main)
                                    ((Main) owner).ProductsToUpdate();
                                return;
                            }
                        }
                    }

                    // Reached only when the form was not opened: either there are no rows, or
                    // there are too many on a remote database.
                    if (dataProductList.Count == 0)
                    {
                        MessageBox.Show(owner, SR.NoRecordsToBrowse, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Checks the loaded count, which can exceed the limit even when the cached
                    // count did not.
                    if (!DataHelper.IsLocalDB && dataProductList.Count > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner, STRUtils.Format(SR.CantViewProducts, _cstDataVisualizeMaximum), owner.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                finally
                {
                    // Runs on every return path, including the early warnings and any exception
                    // from the service or the form.
                    owner.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same flow as ViewProducts for orders; viewProgressStates is passed to OrderListForm
        /// along with whether the owner is Main.
        /// </summary>
        public static void ViewOrders(OxForm owner, bool viewProgressStates)
        {
            using (var orderCRUDService = new OrderCRUDService())
            {
                try
                {
                    owner.Cursor = Cursors.WaitCursor;

                    // Uses the cached order count, so an oversized remote table is refused before
                    // any rows are loaded.
                    if (!DataHelper.IsLocalDB && CheckInstalledDataHelper.DataPlugCurrentInfos.Orders > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner,
                                        STRUtils.Format(SR.CantViewOrders, _cstDataVisualizeMaximum),
                                        owner.Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    var dataOrderList = orderCRUDService.Select(InnerServicesHelper.Identity);
                    if (dataOrderList.Count != 0)
                    {
                        // A count of exactly 100000 still opens the form here, because the bound
                        // is inclusive.
                        if (DataHelper.IsLocalDB || dataOrderList.Count <= _cstDataVisualizeMaximum)
                        {
                            using (var dataOrderForm = new OrderListForm(owner is Main, viewProgressStates))
                            {
                                dataOrderForm.ShowDialog(owner);

                                // OrdersToExport and then OrdersProgressStatesToUpdate run on
                                // Main, in that order, once the dialog is closed.
                                if (owner is Main)
                                {
                                    ((Main) owner).OrdersToExport();
                                    ((Main) owner).OrdersProgressStatesToUpdate();
                                }
                                return;
                            }
                        }
                    }

                    // Empty list: a warning is shown and no form opens.
                    if (dataOrderList.Count == 0)
                    {
                        MessageBox.Show(owner, SR.NoRecordsToBrowse, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Too many loaded orders on a remote database: the limit is shown in the
                    // warning.
                    if (!DataHelper.IsLocalDB && dataOrderList.Count > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner, STRUtils.Format(SR.CantViewOrders, _cstDataVisualizeMaximum),
                                        owner.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                finally
                {
                    // Restores the default cursor on every exit, as in ViewProducts.
                    owner.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same flow for customers, using the cached Users count and UserCRUDService;
        /// Main.UsersToUpdate runs after the dialog.
        /// </summary>
        public static void ViewCustomers(OxForm owner)
        {
            using (var userCRUDService = new UserCRUDService())
            {
                try
                {
                    owner.Cursor = Cursors.WaitCursor;

                    // Refuses early on the cached user count when the database is remote.
                    if (!DataHelper.IsLocalDB && CheckInstalledDataHelper.DataPlugCurrentInfos.Users > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner,
                                        STRUtils.Format(SR.CantViewUsers, _cstDataVisualizeMaximum),
                                        owner.Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    var dataPlugUserList = userCRUDService.Select(InnerServicesHelper.Identity);
                    if (dataPlugUserList.Count != 0)
                    {
                        // Inclusive bound, as for orders: 100000 users still open the form.
                        if (DataHelper.IsLocalDB || dataPlugUserList.Count <= _cstDataVisualizeMaximum)
                        {
                            using (var dataCustomerForm = new CustomerListForm(owner is Main))
                            {
                                dataCustomerForm.ShowDialog(owner);

                                if (owner is Main)
                                    ((Main) owner).UsersToUpdate();
                                return;
                            }
                        }
                    }

                    // Empty user list: a warning is shown instead of the form.
                    if (dataPlugUserList.Count == 0)
                    {
                        MessageBox.Show(owner, SR.NoRecordsToBrowse, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (!DataHelper.IsLocalDB && dataPlugUserList.Count > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner, STRUtils.Format(SR.CantViewUsers, _cstDataVisualizeMaximum),
                                        owner.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                finally
                {
                    owner.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same flow for quotations; QuotationListForm takes no owner flag, and
        /// Main.QuotationsToExport runs after the dialog.
        /// </summary>
        public static void ViewQuotations(OxForm owner)
        {
            using (var quotationCRUDService = new QuotationCRUDService())
            {
                try
                {
                    owner.Cursor = Cursors.WaitCursor;

                    // Refuses early on the cached quotation count when the database is remote.
                    if (!DataHelper.IsLocalDB && CheckInstalledDataHelper.DataPlugCurrentInfos.Quotations > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner,
                                        STRUtils.Format(SR.CantViewQuotations, _cstDataVisualizeMaximum),
                                        owner.Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    var dataOrderList = quotationCRUDService.Select(InnerServicesHelper.Identity);
                    if (dataOrderList.Count != 0)
                    {
                        // Inclusive bound: 100000 quotations still open the form.
                        if (DataHelper.IsLocalDB || dataOrderList.Count <= _cstDataVisualizeMaximum)
                        {
                            using (var dataOrderForm = new QuotationListForm())
                            {
                                dataOrderForm.ShowDialog(owner);

                                if (owner is Main)
                                    ((Main) owner).QuotationsToExport();
                                return;
                            }
                        }
                    }

                    // Empty list: a warning is shown and no form opens.
                    if (dataOrderList.Count == 0)
                    {
                        MessageBox.Show(owner, SR.NoRecordsToBrowse, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (!DataHelper.IsLocalDB && dataOrderList.Count > _cstDataVisualizeMaximum)
                    {
                        MessageBox.Show(owner, STRUtils.Format(SR.CantViewQuotations, _cstDataVisualizeMaximum),
                                        owner.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                finally
                {
                    // Restores the default cursor on every exit.
                    owner.Cursor = Cursors.Default;
                }
            }
        }
        #endregion
    }
}
