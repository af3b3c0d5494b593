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
    internal sealed class _7_50_DataOrderUpdate : MiroVan.VerX.AbstractDbVerXCallBack
    {
        #region - Field(s) - 
        /// <summary>
        /// Set by Init only when the probe count is exactly 1; Execute widens the columns only when
        /// it is true.
        /// </summary>
        private bool _Exists = false;

        /// <summary>
        /// Only ShippingParam1 is probed, and its presence is taken to mean that ShippingParam2
        /// also exists.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='ShippingParam1'";
        /// <summary>
        /// Both columns become nvarchar(50) NULL, so any existing value longer than 50 characters
        /// makes the ALTER fail.
        /// </summary>
        private const string cst_AlterColShippingParam1 = "ALTER TABLE Orders ALTER COLUMN ShippingParam1 [nvarchar](50) NULL";
        private const string cst_AlterColShippingParam2 = "ALTER TABLE Orders ALTER COLUMN ShippingParam2 [nvarchar](50) NULL";
        
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _7_50_DataOrderUpdate() : base()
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
            if (_Exists)
            {
                using (var cmd = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterColShippingParam1, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                {
                    // ShippingParam2 is altered only if the first ALTER returned non-zero, and the
                    // first change is kept if the second fails.
                    if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        using (var cmd2 = new ITCDataDExpertSQL.ITCSQLCommande(cst_AlterColShippingParam2, System.Data.CommandType.Text, ITCDataDExpertSQL.ITCTypeRequete.SQL))
                        {
                            if (ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                            {
                                return ResultHelper.NewResultOK();
                            }
                        }
                    }
                }
                // This is returned when either ALTER returns zero.
                return ResultHelper.NewError(ResourcesDataPlug.SR.ErrorUpdatingDatabase);
            }
            // A missing ShippingParam1 counts as nothing to do, and the step succeeds.
            return ResultHelper.NewResultOK();
        }
        #endregion
    }
}
