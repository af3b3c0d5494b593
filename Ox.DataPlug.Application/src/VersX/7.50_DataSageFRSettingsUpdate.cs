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
    internal sealed class _7_50_DataSageFRSettingsUpdate : MiroVan.VerX.AbstractDbVerXCallBack
    {
        #region - Constante(s) -
        /// <summary>
        /// If the table name matches in several schemas the count exceeds 1, the flag stays false,
        /// and the ADD below is attempted anyway.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='DefaultLanguageISOCode'";
        /// <summary>
        /// nvarchar(2) holds a two-letter language code. The column is nullable, so existing rows
        /// take NULL.
        /// </summary>
        private const string cst_AlterAddDefaultLanguageISOCode = "ALTER TABLE SageFRSettings ADD DefaultLanguageISOCode [nvarchar](2) NULL";
        #endregion
        #region - Field(s) -
        private bool _Exists = false;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Constructeur par défaut
        /// </summary>        
        public _7_50_DataSageFRSettingsUpdate() : base()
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
            using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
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
            // The column is added only when the probe did not find it.
            if (!_Exists)
            {
                using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterAddDefaultLanguageISOCode, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                {
                    // A zero count from the ADD counts as failure and leads to the error below.
                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        return ResultHelper.NewResultOK();
                    }
                }
                return ResultHelper.NewError(ResourcesDataPlug.SR.ErrorUpdatingDatabase);
            }
            return ResultHelper.NewResultOK();
        }
        #endregion
    }
}
