using System;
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
    /// Ajoute les Colonne
    /// 
    /// LastCustomerSync   =>DateTime
    /// LastProductSyncFR  =>DateTime
    /// LastProductSyncEN  =>DateTime
    /// LastProductSyncIT  =>DateTime
    /// LastProductSyncDE  =>DateTime
    /// LastProductSyncNL  =>DateTime
    /// LastProductSyncES  =>DateTime
    /// LastProductSyncCA  =>DateTime
    /// LastProductSyncPT  =>DateTime
    /// </summary>   
    internal sealed class _9_50_DataEBPSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        /// <summary>
        /// Counts how many of the nine sync columns are present; all of them exist when the
        /// count is 9.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'EBPSettings' and 
                                                   Column_Name in ('LastCustomerSync','LastProductSyncFR','LastProductSyncEN','LastProductSyncIT','LastProductSyncDE','LastProductSyncNL','LastProductSyncES','LastProductSyncCA','LastProductSyncPT')";
        private const string cst_AlterAddLastCustomerSync = "ALTER TABLE EBPSettings ADD LastCustomerSync  DateTime NULL";
        private const string cst_AlterAddLastProductSyncFR = "ALTER TABLE EBPSettings ADD LastProductSyncFR  DateTime NULL";
        private const string cst_AlterAddLastProductSyncEN = "ALTER TABLE EBPSettings ADD LastProductSyncEN  DateTime NULL";
        private const string cst_AlterAddLastProductSyncIT = "ALTER TABLE EBPSettings ADD LastProductSyncIT  DateTime NULL";
        private const string cst_AlterAddLastProductSyncDE = "ALTER TABLE EBPSettings ADD LastProductSyncDE  DateTime NULL";
        private const string cst_AlterAddLastProductSyncNL = "ALTER TABLE EBPSettings ADD LastProductSyncNL  DateTime NULL";
        private const string cst_AlterAddLastProductSyncES = "ALTER TABLE EBPSettings ADD LastProductSyncES  DateTime NULL";
        private const string cst_AlterAddLastProductSyncCA = "ALTER TABLE EBPSettings ADD LastProductSyncCA  DateTime NULL";
        private const string cst_AlterAddLastProductSyncPT = "ALTER TABLE EBPSettings ADD LastProductSyncPT  DateTime NULL";
        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_50_DataEBPSettingsUpdate() : base() { }

        #endregion


        #region Variables

        private bool _Exists = false;

        #endregion

        #region Overrides

        /// <summary>
        /// Records in _Exists whether all nine sync columns are already on EBPSettings; Init always
        /// reports success.
        /// </summary>
        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande com = new ITCSQLCommande(_9_50_DataEBPSettingsUpdate.cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                int? i = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, com) as int?;
                if (i != null)
                {
                    if (i.Value == 9)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Runs the nine ALTERs in list order, each skipped when its column already exists.
        /// The first one that throws returns the localized error, and the columns added before
        /// it stay in place. A rerun then adds the columns still missing.
        /// </summary>
        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande command in CommandList(args))
                {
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

        /// <summary>
        /// LastCustomerSync comes first, followed by the language columns; a column already
        /// there is left out. Every column is nullable DateTime, so existing rows are accepted
        /// without a default.
        /// </summary>
        private List<ITCSQLCommande> CommandList(Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            List<ITCSQLCommande> commands = new List<ITCSQLCommande>();
            if (!ColumnExists(args, "EBPSettings", "LastCustomerSync")) commands.Add(new ITCSQLCommande(cst_AlterAddLastCustomerSync, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncFR")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncFR, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncEN")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncEN, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncIT")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncIT, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncDE")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncDE, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncNL")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncNL, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncES")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncES, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncCA")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncCA, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            if (!ColumnExists(args, "EBPSettings", "LastProductSyncPT")) commands.Add(new ITCSQLCommande(cst_AlterAddLastProductSyncPT, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            return commands;
        }

        #endregion
    }
}
