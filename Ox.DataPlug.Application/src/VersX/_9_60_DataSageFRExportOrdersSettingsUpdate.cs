/*
 * Adds a nullable nvarchar(35) ContactService column to SageFRExportDocumentsSettings once, as a
 * schema-upgrade step. Init queries information_schema.columns for that column and sets _Exists
 * when it counts exactly one match. Execute relies on that flag, so it must run after Init, and it
 * adds the column only while the flag is still false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Ajoute la colonne
    /// 
    /// ContactService nvarchar(35) NULL
    /// 
    /// sur la table SageFRExportDocumentsSettings
    /// </summary>
    internal sealed class _9_60_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        /// <summary>
        /// No table_schema filter is applied. A table of this name in two schemas would count 2,
        /// which Init does not treat as present.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='ContactService'";
        private const string cst_AlterAddContactService = "ALTER TABLE [SageFRExportDocumentsSettings] ADD ContactService nvarchar(35) NULL";

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_60_DataSageFRExportOrdersSettingsUpdate() : base() { }

        #endregion

        #region Variables

        /// <summary>
        /// Only Init sets this, and Execute adds the column while it is false.
        /// </summary>
        private bool _Exists = false;

        #endregion

        #region Overrides

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande com = new ITCSQLCommande(_9_60_DataSageFRExportOrdersSettingsUpdate.cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A null or non-int scalar fails the as int? cast and gives null, so _Exists keeps
                // its false default.
                int? i = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, com) as int?;
                if (i != null)
                {
                    if (i.Value == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    // Only an exception counts as failure here. The catch returns the localized
                    // error and drops the exception's details.
                    try
                    {
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    }
                    catch
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>(){
                new ITCSQLCommande(cst_AlterAddContactService, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)
                };
        }

        #endregion
    }
}
