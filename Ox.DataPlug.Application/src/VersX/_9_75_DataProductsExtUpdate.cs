/*
 * Widens ProductsExt.Name to a nullable nvarchar(200) as a schema-upgrade step. The class declares
 * no constructor, so the implicit parameterless one is used. Init reports success, and Execute
 * runs the single ALTER from CommandList each time it is called, with no existence check.
 */
using System.Collections.Generic;
using System.Data;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Data;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// 
    /// Agrandit la colonne Name de la table ProductsExt
    /// 
    /// ALTER TABLE ProductsExt ALTER COLUMN Name nvarchar(200)
    /// 
    /// </summary>
    public class _9_75_DataProductsExtUpdate : AbstractDbVerXCallBack
    {

        #region Constants

        private const string cst_AlterColName = "ALTER TABLE ProductsExt ALTER COLUMN Name  [nvarchar](200) NULL";

        #endregion
        #region Overrides

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande command in CommandList())
            {
                // A zero from the driver stops the loop with the localized error. An exception
                // from the driver is not caught and reaches the caller.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region Privates

        /// <summary>
        /// Builds a new one-item list on each call.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>(){
                new ITCSQLCommande(cst_AlterColName, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)
            };
        }

        #endregion
    }
}
