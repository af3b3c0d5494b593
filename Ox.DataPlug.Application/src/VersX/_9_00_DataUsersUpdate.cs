/*
 * Adds UserTypology, LegalForm and NAFCode columns to Users. Init counts how many of those three
 * columns exist and sets _Exists only when all three do. Unless the flag is set, Execute adds the
 * three columns in CommandList order. It stops with ErrorUpdatingDatabase at the first command
 * whose ExecuteNonQuery count is zero.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_00_DataUsersUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// False by default and set only by Init. A null or non-int scalar leaves it false.
        /// </summary>
        private bool _Exists;

        private const string cst_ColumnsExists = @"select Count(16) from information_schema.columns where table_name = 'Users' 
													and ( Column_Name='UserTypology' 
													 or Column_Name='LegalForm' 
													 or Column_Name='NAFCode')";

        private const string cst_AlterAddUserTypology = "ALTER TABLE Users ADD UserTypology [tinyint] NULL";
        private const string cst_AlterAddLegalForm = "ALTER TABLE Users ADD LegalForm [nvarchar](40) NULL";
        private const string cst_AlterAddNAFCode = "ALTER TABLE Users ADD NAFCode [nvarchar](20) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnsExists))
            {
                int? nb;
                if ((nb = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?) != null)
                {
                    // A partial count such as 1 or 2 leaves _Exists false. Execute then tries all
                    // three ADDs, including those for columns already present.
                    if (nb == 3)
                    { // Les colonnes existent déjà
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    // Columns added before a zero return stay in place, and the later ADDs are not
                    // attempted.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewResultOK();
        }

        private List<ITCSQLCommande> CommandList()
        {
            List<ITCSQLCommande> result = new List<ITCSQLCommande>();
            result.Add(new ITCSQLCommande(cst_AlterAddUserTypology));
            result.Add(new ITCSQLCommande(cst_AlterAddLegalForm));
            result.Add(new ITCSQLCommande(cst_AlterAddNAFCode));
            return result;
        }
    }
}
