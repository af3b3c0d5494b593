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
    internal sealed class _7_50_CatalogAccessRightsCreate : MiroVan.VerX.AbstractDbVerXCallBack
    {
        #region - Field(s) -
        /// <summary>
        /// Set by Init when the probe returns 1; Execute creates the table only while this is
        /// false.
        /// </summary>
        private bool _Exists = false;
        #endregion
        #region - Constante(s) -
        /// <summary>
        /// This returns 1 or 0 from CASE WHEN EXISTS, so the int? cast always gets a value. The
        /// name is matched in any schema.
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'CatalogAccessRights')) then 1 else 0 end";
        /// <summary>
        /// ID is an IDENTITY primary key starting at 1 and rising by 1. CREATED and MODIFIED are
        /// NOT NULL with no default, so every insert must supply them. SENTTOVALNETIA stays NULL
        /// until it is set.
        /// </summary>
        private const string CST_Create_DataCatalogAccessRights = @"CREATE TABLE CatalogAccessRights (
	                                                                                                                ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
		                                                                                                            AccountsID int NOT NULL,
		                                                                                                            ValnetiaID int NOT NULL,
		                                                                                                            AccessTypeID int NOT NULL,
                                                                                                                    Name nvarchar(110) NULL,
		                                                                                                            FieldName nvarchar(100) NULL,
		                                                                                                            FieldValue nvarchar(100) NULL,
		                                                                                                            Selected bit NULL,
		                                                                                                            CREATED datetime NOT NULL,
		                                                                                                            MODIFIED datetime NOT NULL,
		                                                                                                            SENTTOVALNETIA datetime NULL)";
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Constructeur par défaut
        /// </summary> 
        public _7_50_CatalogAccessRightsCreate() : base()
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
            // The table is created only when it is absent, so running this step again over an
            // existing table does nothing.
            if (!_Exists)
            {
                using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(CST_Create_DataCatalogAccessRights, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                {
                    // A non-zero count from CREATE TABLE is taken as success, and zero returns the
                    // error below.
                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        return ResultHelper.NewResultOK();
                    }
                    return ResultHelper.NewError(ResourcesDataPlug.SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                // An existing table is left exactly as it is, and its columns are not checked
                // against the definition above.
                return ResultHelper.NewResultOK();
            }
        }
        #endregion
    }
}
