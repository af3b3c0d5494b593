/*
 * Adds a nullable bit column, ActiveScheduler, to CielSettings if it is missing. Init counts the
 * matching information_schema rows into _Exists. Execute then runs each command built by
 * CommandList in order and stops at the first one whose non-query result is 0, returning the
 * ErrorUpdatingDatabase error.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;


namespace Ox.DataPlug.Application.VersX
{
    public class _7_90_CielSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constantes
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'CielSettings' and Column_Name='ActiveScheduler'";
        #endregion

        #region Membres
        /// <summary>
        /// Written only by Init; when Init has not run it stays false and Execute attempts the
        /// ALTER.
        /// </summary>
        private Boolean _Exists = false;
        private const string cst_AlterAddActiveScheduler = @"ALTER TABLE CielSettings ADD ActiveScheduler bit NULL";
        #endregion

        #region Méthodes de Base Surchargées
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                Object scalar = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                if (scalar is Int32?)
                {
                    if (((Int32?)scalar) == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    // A result of 0 aborts the loop, so later commands in the list are not sent;
                    // with the single command in the list, this is the only check.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    };
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region Méthodes de Services

        /// <summary>
        /// Builds a new list of fresh command objects on each call; adding a command here adds it
        /// to the sequence Execute runs, in list order.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>() {
                new ITCSQLCommande(cst_AlterAddActiveScheduler,CommandType.Text,ITCTypeRequete.ExecuteNonQuery)
            };
        }
        #endregion
    }
}
