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
    internal sealed class _7_53_DataOrderUpdate : MiroVan.VerX.AbstractDbVerXCallBack
    {
        #region - Field(s) -
        /// <summary>
        /// Set only by Init and read by Execute, so Init must run first on the same instance; it
        /// stays false when the count query returns anything other than exactly 1.
        /// </summary>
        private bool _Exists = false;
        /// <summary>
        /// Only BillingAddressStreet is probed, and its presence is taken to mean that all four
        /// address columns exist on Orders.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='BillingAddressStreet'";
        
        /// <summary>
        /// Each column is redefined as nvarchar(50) NULL, so existing values longer than 50
        /// characters make the ALTER fail.
        /// </summary>
        private const string cst_AlterColBillingAddressStreet = "ALTER TABLE Orders ALTER COLUMN BillingAddressStreet [nvarchar](50) NULL";
        private const string cst_AlterColBillingAddressOtherInfo = "ALTER TABLE Orders ALTER COLUMN BillingAddressOtherInfo [nvarchar](50) NULL";

        private const string cst_AlterColShippingAddressStreet = "ALTER TABLE Orders ALTER COLUMN ShippingAddressStreet [nvarchar](50) NULL";
        private const string cst_AlterColShippingAddressOtherInfo = "ALTER TABLE Orders ALTER COLUMN ShippingAddressOtherInfo [nvarchar](50) NULL";
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _7_53_DataOrderUpdate() : base()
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
            // The count is read with an "as int?" cast, so a result of another numeric type leaves
            // the flag false and the widening is skipped.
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
            // A missing column means there is nothing to widen, so the step reports success
            // without running any statement.
            if (_Exists)
            {
                using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterColBillingAddressStreet, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                {
                    // The four ALTERs run in a fixed order and each runs only if the one before
                    // returned a non-zero count. The first zero stops the chain, and any ALTER
                    // already applied is left in place.
                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        using (var cmd2 = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterColBillingAddressOtherInfo, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                        {
                            if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                            {
                                using (var cmd3 = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterColShippingAddressStreet, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                                {
                                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd3) != 0)
                                    {
                                        using (var cmd4 = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterColShippingAddressOtherInfo, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                                        {
                                            if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd4) != 0)
                                            {
                                                return ResultHelper.NewResultOK();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This is reached whenever any of the four statements returns zero, and the result
                // does not say which one it was.
                return ResultHelper.NewError(ResourcesDataPlug.SR.ErrorUpdatingDatabase);
            }
            return ResultHelper.NewResultOK();
        }
        #endregion
    }
}
