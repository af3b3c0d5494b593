/*
 * Builds and runs CREATE INDEX statements for columns whose names match a few patterns and that
 * have no index or key entry yet. Init asks the database to generate one statement per matching
 * column and stores the text in _result_query. Execute then runs each statement in order and
 * reports progress through Program.SetProcessName. When the engine check in Init fails, the list
 * stays empty and Execute succeeds without doing anything.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using System.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _x_xx_DataIndexCreate : AbstractDbVerXCallBack
    {
        #region Constantes privees

        private int _table_count = 0;

        private List<string> _result_query = new List<string>();

        /// <summary>
        /// Selects columns with no entry in KEY_COLUMN_USAGE or INDEXES whose name ends in sku or
        /// ID, contains sent, or equals Created or Modified. For example, Users.InternalGUID ends
        /// in ID and yields CREATE INDEX [IX_Users_InternalGUID] ON [Users] ( [InternalGUID] ASC ).
        /// </summary>
        private const string cst_CreateIndex = @"SELECT 
DISTINCT 
'CREATE INDEX [IX_' +
Col.Table_Name +
'_'+
Col.Column_Name +
'] ON ['+
Col.TABLE_NAME+
'] '+
'( ['+
Col.COLUMN_NAME+
'] ASC )'
FROM INFORMATION_SCHEMA.COLUMNS Col
left outer join INFORMATION_SCHEMA.KEY_COLUMN_USAGE KCol on KCol.Table_Name = Col.Table_Name and KCol.Column_Name = Col.Column_Name
left outer join INFORMATION_SCHEMA.INDEXES ICol on ICol.Table_Name = Col.Table_Name and ICol.COlumn_Name = Col.Column_Name
where Kcol.Column_name is null and ICol.Column_name is null
and 
(
Col.column_name like '%sku'
or Col.column_name like '%sent%'
or Col.column_name like '%ID'
or Col.Column_name = 'Created'
or Col.Column_name = 'Modified'
)
";

        #endregion

        #region Methodes publiques

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            if (DataHelper.DataBaseEngineIsAvailable(sender))
            {
                using (var CmdText = new ITCSQLCommande(cst_CreateIndex, CommandType.Text, ITCTypeRequete.tr_Select))
                {
                    var CmdReader = ITCManagerDriver.ExecuteReader(args.ManagerDriver, CmdText);

                    while (CmdReader.Read())
                    {
                        // Only the first column of each row is kept, which is the generated
                        // statement text.
                        _result_query.Add(CmdReader[0].ToString());
                    }
                    CmdReader.Close();
                    CmdReader.Dispose();

                    _table_count = _result_query.Count;

                    Program.SetProcessName(Resources.SR.UpdatingDatabase);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_result_query.Count > 0)
            {
                try
                {
                    int TCurentTable = 0;

                    foreach (string req in _result_query)
                    {
                        var CmdText = new ITCSQLCommande(req,
                              CommandType.Text,
                              ITCTypeRequete.Create);

                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CmdText);

                        // TCurentTable++ passes the old value, so for three statements the
                        // progress arguments are 0, 1 and 2, each with a total of 3.
                        Program.SetProcessName(string.Format(Resources.SR.UpdatingTable, TCurentTable++, _table_count));
                    }

                    return ResultServiceHelper.NewResultOK();
                }
                catch
                {
                    // Any exception from any statement stops the loop and returns this error, and
                    // the exception's details are not passed on.
                    return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }

        #endregion

    }
}
