using System;
using ITCData = IxdeNia.Sys.ITCData;
using ITCDataDExpertSQL = IxdeNia.Sys.ITCData.Data.ExpertSQL;
using MiroVan = Ox.Sys.OxServices.Data;
using ResourcesDataPlug = Ox.DataPlug.Application.Resources;
using ResultHelper = Ox.Sys.OxServices.Helpers.ResultServiceHelper;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Cette classe est à utiliser lorsque qu'il nous faut une mise à jour dans la base de données SAGE
    /// ou EXCEL en cours d'utilisation. Cela permet de prendre en compte l'évolution de la structure de base et les nouvelles tables sur une base existante.
    /// Le premier numero de version</B> indique la version du DataPlug en cours
    /// Le second numéro de version correspond au Nth de mise à jour du dataplug en cours.
    /// La numérotation doit être respecter car l'ordre d'exécution est fonction de l'ordre de classement par version
    /// Par exemple, on aura en premier la version 7.50 puis la 7.51 et puis la 7.51.2 et enfin la version 7.51.4
    /// IMPORTANT : Ces CallBack sont appellés dans un context de transaction va précaution
    /// </summary>
    internal sealed class _7_50_ProductPackagingUpdate : MiroVan.VerX.AbstractDbVerXCallBack
    {
        #region - Constante(s) -
        /// <summary>
        /// This probes for the table, not the column, so ProductPriceID is assumed to exist
        /// whenever ProductPackaging does.
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'ProductPackaging')) then 1 else 0 end";
        private const string cst_AlterColProductPriceID = "ALTER TABLE ProductPackaging ALTER COLUMN ProductPriceID int NULL";
        /// <summary>
        /// This returns every constraint on ProductPriceID, but ExecuteScalar keeps only the first
        /// row. Any further constraints are not dropped.
        /// </summary>
        private const string cst_findForeignKey = "SELECT CONSTRAINT_NAME FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE TABLE_NAME = 'ProductPackaging' AND COLUMN_NAME='ProductPriceID'";
        /// <summary>
        /// {0} is the constraint name placed inside square brackets. The name must have any ]
        /// doubled before formatting so that it stays within the brackets.
        /// </summary>
        private const string cst_DropConstraintProductPriceId = "ALTER TABLE ProductPackaging DROP CONSTRAINT [{0}]";
        #endregion
        #region - Field(s) -
        private bool _Exists = false;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _7_50_ProductPackagingUpdate() : base()
        {
        }
        #endregion
        #region - Method(s) -
        /// <summary>
        /// Méthode appellée à l'initialisation du system de mise à jour des données
        /// </summary>
        /// <param name="sender">Emetteur de l'événement</para>
        /// <param name="args">The OxWebMerchandDbVersXCallBackArgs instance containing the event data.</param>
        /// <returns>
        /// Retournera un object de type Result indiquant le status du résultat
        /// </returns>
        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, MiroVan.VerX.IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_TableExists, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
            {
                var result = ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
                if (result.HasValue && result == 1)
                {
                    _Exists = true;
                }
            }
            return ResultHelper.NewResultOK();
        }

        /// <summary>
        /// Méthode appellée à l'éxecution du system de mise à jour des données
        /// </summary>
        /// <param name="sender">Emetteur de l'événement</para>
        /// <param name="args">The OxWebMerchandDbVersXCallBackArgs instance containing the event data.</param>
        /// <returns>
        /// Retournera un objet de type Result indiquant le status du résultat.
        /// </returns>
        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, MiroVan.VerX.IOxDbVersXCallBackArgs args)
        {
            // A missing table means there is nothing to change, and the step succeeds.
            if (_Exists)
            {
                // This query is flagged as Texte, unlike the SQL flag used by the other commands.
                using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_findForeignKey, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.Text))
                {
                    var result = ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd);
                    // When no constraint is found the column is not altered at all, and the step
                    // still returns success below.
                    if (result != null)
                    {
                        // Any ] is doubled so that the name stays a single bracketed identifier,
                        // for example "FK]x" becomes [FK]]x].
                        using (var cmd2 = new ITCDataDExpertSQL.ITCSQLCommande(string.Format(cst_DropConstraintProductPriceId, result.ToString().Replace("]", "]]")), System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                        {
                            // The constraint is dropped before ALTER COLUMN, because a constraint
                            // that depends on the column can block the ALTER.
                            if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                            {
                                using (var cmd3 = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterColProductPriceID, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                                {
                                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd3) != 0)
                                    {
                                        return ResultHelper.NewResultOK();
                                    }
                                }
                            }
                        }
                        // This is reached when either the DROP or the ALTER returns zero. If only
                        // the ALTER failed, the constraint has already been dropped.
                        return ResultHelper.NewError(ResourcesDataPlug.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return ResultHelper.NewResultOK();
        }
        #endregion
    }
}
