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
    internal sealed class _7_52_DataAccountUpdate : MiroVan.VerX.AbstractDbVerXCallBack
    {
        #region - Constante(s) -
        /// <summary>
        /// Both probes return 1 or 0 from CASE WHEN EXISTS, so the "as int?" cast below gets an int
        /// whether or not the column is there.
        /// </summary>
        private const string cst_DataPlugModeColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Accounts' and column_name = 'DataPlugMode')) then 1 else 0 end";
        private const string cst_DefaultConnectorColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Accounts' and column_name = 'DefaultInstalledConnector')) then 1 else 0 end";

        private const string cst_AlterAddDataPlugMode = "ALTER TABLE Accounts ADD DataPlugMode int NULL";
        private const string cst_AlterAddDefaultConnector = "ALTER TABLE Accounts ADD DefaultInstalledConnector [nvarchar] (50) NULL";
        #endregion
        #region - Field(s) -
        /// <summary>
        /// These flags are filled by Init and read by Execute. Each one stays false unless its
        /// probe returns exactly 1.
        /// </summary>
        private bool _DataPlugModeExists = false;
        private bool _DefaultConnectorExists = false;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _7_52_DataAccountUpdate()
            : base()
        { }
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
            using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_DataPlugModeColumnExists, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
            {
                var result = ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
                if (result.HasValue && result == 1)
                {
                    _DataPlugModeExists = true;
                }
            }

            using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_DefaultConnectorColumnExists, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
            {
                var result = ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
                if (result.HasValue && result == 1)
                {
                    _DefaultConnectorExists = true;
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
            // Each column is added on its own, so when one already exists only the other is added.
            if (!_DataPlugModeExists)
            {
                using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterAddDataPlugMode, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                {
                    // A zero count aborts here, before DefaultInstalledConnector is attempted, and
                    // a DataPlugMode column already added is not removed.
                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                        return ResultHelper.NewError(ResourcesDataPlug.SR.ErrorUpdatingDatabase);
                }
            }

            // This is reached only if the DataPlugMode step was skipped or returned non-zero.
            if (!_DefaultConnectorExists)
            {
                using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterAddDefaultConnector, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                {
                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                        return ResultHelper.NewError(ResourcesDataPlug.SR.ErrorUpdatingDatabase);
                }

            }
            return ResultHelper.NewResultOK();
        }
        #endregion
    }
}
