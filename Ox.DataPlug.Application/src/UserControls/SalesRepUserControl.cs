using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using DordeVel.Helpers;
using DordeVel.UI;
using Ox.CommonCRUDServices.Contracts;

namespace Ox.DataPlug.Application.UserControls
{
    /// <summary>
    /// Cette classe définit un contrôle utilisateur qui représente une liste de commerciaux
    /// </summary>
    /// <version>1.0.0.0</version>
    /// <since>Mar 31, 2010</since>
    [ToolboxItem(true)]
    public partial class SalesRepUserControl : OxUserControl
    {
        #region Constructeur

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SalesRepUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Méthodes évènementielles

        /// <summary>
        /// Evénement sur chargement du contrôle
        /// </summary>
        /// <param name="sender">objet source événementielle</param>
        /// <param name="e">non utilisé</param>
        private void SalesRepControl_Load(object sender, EventArgs e)
        {
            // Data access and layout files are skipped in the designer, where no identity or
            // settings are available.
            if (!DesignMode)
            {
                LoadLayout();
                // Grid menus, grouping and column filtering are shown only in tech mode; the
                // layout is restored first, so these flags override whatever the saved layout
                // stored.
                gridView1.OptionsMenu.EnableColumnMenu = gridView1.OptionsMenu.EnableFooterMenu =
                    gridView1.OptionsMenu.EnableGroupPanelMenu = gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems =
                    gridView1.OptionsMenu.ShowGroupSortSummaryItems = gridView1.OptionsMenu.ShowGroupSummaryEditorItem =
                    gridView1.OptionsView.ShowGroupPanel = gridView1.OptionsCustomization.AllowFilter =
                    gridView1.OptionsCustomization.AllowQuickHideColumns = DataApplicationHelper.IsTechMode();

                // Rows are limited to the current account; the filter built later works only on
                // these loaded rows.
                DataHelper.LoadDataTable(this, cst_Req, this.salesRepDataSet.SalesRep,
                                         new KeyValuePair<string, object>("AccountID",
                                                                          InnerServicesHelper.Identity.AccountId));
            }
        }

        /// <summary>
        /// Evénement sur changement d'état du check box filtre Transfert
        /// </summary>
        /// <param name="sender">objet source événementielle</param>
        /// <param name="e">non utilisé</param>
        private void filterTransfertSalesRepCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            displayFilterSalesRep();
        }

        /// <summary>
        /// Evénement sur changement de la recherche tout à tout
        /// </summary>
        /// <param name="sender">objet source événementielle</param>
        /// <param name="e">non utilisé</param>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            displayFilterSalesRep();
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Méthode permettant de recherche le SalesRep selon les critères saisis
        /// </summary>
        private string requestSalesRepToList()
        {
            // The search text may match any one of code, e-mail, first name or last name.
            return FiltreCol.OR(searchTextBox.Text, l_Code, l_Email, l_FirstName, l_LastName);
        }

        /// <summary>
        /// Méthode permettant d'affiche le SalesRep selon les critères saisis
        /// </summary>
        private void displayFilterSalesRep()
        {
            if (!string.IsNullOrEmpty(searchTextBox.Text) && filterTransfertSalesRepCheckBox.Checked)
            {
                // The search clause is wrapped in parentheses so its OR terms do not bind with the
                // AND added after it.
                var sb = new StringBuilder("(" + requestSalesRepToList() + ")");
                string tmp = RequestSalesRepToTransfert();

                if (!string.IsNullOrEmpty(tmp))
                {
                    sb.Append(" AND (" + tmp + ")");
                }
                else
                {
                    // With no pending rows, a predicate that no row can satisfy is added, because
                    // comparing a column to null is never true, so the grid shows nothing instead
                    // of every search hit.
                    sb.Append(" AND (Code = null AND Email = null)");
                }

                salesRepBindingSource.Filter = sb.ToString();
            }
            else if (string.IsNullOrEmpty(searchTextBox.Text) && filterTransfertSalesRepCheckBox.Checked)
            {
                string tmp = RequestSalesRepToTransfert();
                // Same rule without a search: no pending rows gives a filter that matches none,
                // while an empty filter would show all rows.
                salesRepBindingSource.Filter = !STRUtils.IsNullOrEmpty(tmp) ? tmp : "Code = null AND Email = null";
            }
            else if (!string.IsNullOrEmpty(searchTextBox.Text))
                salesRepBindingSource.Filter = requestSalesRepToList();
            else
            {
                salesRepBindingSource.Filter = "";
            }
        }

        /// <summary>
        /// Méthode permettant de construire le SSQL filtrant les commerciaux concernés par le transfert
        /// </summary>
        private string RequestSalesRepToTransfert()
        {
            using (var mgr = new SalesRepCRUDService())
            {
                //nouveaux clients ou client à supprimer
                ITCOrExpression eod = new ITCOrExpression(new ITCNullExpression("Uploaded"),
                                                          new ITCEqualExpression("ToDelete", true));
                using (eod)
                {
                    // The service is queried on every checkbox or keystroke change, so each edit
                    // of the search text makes a round trip while the transfer filter is on.
                    System.Collections.Generic.IList<IDataSalesRep> datas = mgr.Select(InnerServicesHelper.Identity,
                                                                                       eod, null, null);

                    if (CollectionUtils.IsElementListe(datas))
                    {
                        var arrList = new List<string>();
                        var arrList2 = new List<string>();

                        if (datas.Count == 1)
                        {
                            // A row is kept when either its code or its e-mail matches a pending
                            // sales rep, so a row whose code changed still shows if its e-mail is
                            // unchanged.
                            return "Code = '" + EscapeFilterValue(datas[0].Code) + "' Or Email = '" + EscapeFilterValue(datas[0].Email) + "'";
                        }
                        else
                        {
                            foreach (DataSalesRep data in datas)
                            {
                                arrList.Add("'" + EscapeFilterValue(data.Code) + "'");
                                arrList2.Add("'" + EscapeFilterValue(data.Email) + "'");
                            }

                            // For two reps this gives, for example, "Code IN ('A', 'B') OR Email
                            // IN ('a@x', 'b@x')".
                            return "Code IN (" + string.Join(", ", arrList.ToArray()) + ") OR Email IN (" +
                                   string.Join(", ", arrList2.ToArray()) + ")";
                        }
                    }
                }
            }
            // An empty string means no rep is pending; callers turn it into a filter that matches
            // nothing.
            return string.Empty;
        }

        /// <summary>
        /// Méthode permettant d'échapper une valeur insérée dans un filtre
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Quotes are doubled so a code or e-mail holding an apostrophe cannot end the string
            // literal early inside the filter expression; a null value stays null and becomes an
            // empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Méthode permettant de récupérer le layout associé à la liste des Sales Rep si il existe sinon un layout par défaut
        /// </summary>
        private void LoadLayout()
        {
            // When no saved layout exists for this account and language, the designer layout is
            // kept.
            if (System.IO.File.Exists(Misc.SalesRepLayoutPathFileName(Ox.DataPlug.Application.Helper.InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString())))
                gridView1.RestoreLayoutFromXml(Misc.SalesRepLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
        }

        /// <summary>
        /// Méthode permettant de sauvegarder le layout associé à la liste des Sales Rep
        /// </summary>
        public void SaveLayout()
        {
            // The file path depends on account and language, so each pair keeps its own layout.
            gridView1.SaveLayoutToXml(Misc.SalesRepLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Requet SSQL
        /// </summary>
        private const string cst_Req = "SELECT * FROM SalesRep WHERE (AccountsID = @AccountID)";

        private StringFiltreCol l_Code = new StringFiltreCol("Code", "Code");
        private StringFiltreCol l_Email = new StringFiltreCol("Email", "Email");
        private StringFiltreCol l_FirstName = new StringFiltreCol("FirstName", "FirstName");
        private StringFiltreCol l_LastName = new StringFiltreCol("LastName", "LastName");

        #endregion
    }
}
