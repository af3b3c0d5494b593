using System;
using System.Data;

using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Classe permettant la mis à jour de la base de donnée vers la version 7.40.
    /// </summary>
    internal sealed class _7_40_DataAccountUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Filled by Init and read by Execute. While it is false, Execute adds the columns missing.
        /// </summary>
        private Boolean _Exists = false;

        /// <summary>
        /// Only AuthorizeProductPackagingSalePerUnit is probed: it is added after Password, so
        /// Password exists whenever it does.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='AuthorizeProductPackagingSalePerUnit'";

        private const string cst_AlterColAddPassword = "ALTER TABLE Accounts ADD Password nvarchar(20) NULL";
        private const string cst_AlterColAddAuthorizeProductPackagingSalePerUnit = "ALTER TABLE Accounts ADD AuthorizeProductPackagingSalePerUnit bit NULL";

        /// <summary>
        /// Initialise une instance de la classe <see cref="_7_40_DataAccountUpdate" />
        /// </summary>
        public _7_40_DataAccountUpdate()
            : base()
        {
        }

        /// <summary>
        /// Initialisation de l'élément
        /// </summary>
        /// <param name="sender">Object à l'origine de l'appel</param>
        /// <param name="args">Arguments pour la mise à jour</param>
        /// <returns>Une liste d'erreurs</returns>
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande l_SQLCommande = new ITCSQLCommande(_7_40_DataAccountUpdate.cst_ColumnExists, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
            {
                Int32? l_K = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, l_SQLCommande) as Int32?;

                // A null scalar becomes 0, so only a count of exactly 1 marks the column as
                // present.
                _Exists = l_K.GetValueOrDefault(0) == 1;
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Exécute la mis à jour de la base de donnée
        /// </summary>
        /// <param name="sender">Object à l'origine de l'appel</param>
        /// <param name="args">Arguments pour la mise à jour</param>
        /// <returns>Une liste d'erreurs</returns>
        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Password is added before AuthorizeProductPackagingSalePerUnit, unless an earlier run
            // added it. A zero return from the first ALTER means the second never runs.
            if (_Exists == false)
            {
                using (ITCSQLCommande l_SQLCommande = new ITCSQLCommande(_7_40_DataAccountUpdate.cst_AlterColAddPassword, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
                {
                    if (ColumnExists(args, "Accounts", "Password") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommande) != 0)
                    {
                        using (ITCSQLCommande l_SQLCommande2 = new ITCSQLCommande(_7_40_DataAccountUpdate.cst_AlterColAddAuthorizeProductPackagingSalePerUnit, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommande2) != 0)
                            {
                                return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }

                    // Reached when either ALTER returns 0. Password stays in place if it was
                    // already added.
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
    }
}
