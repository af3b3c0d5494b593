/*
 * Adds two nullable columns to Accounts, EmailNotificationSubject as nvarchar(100) and
 * EmailNotification as bit, when Init does not find EmailNotification. Init stores that check in
 * _Exists, which Execute reads, so Init must come first on the same instance. Execute adds the
 * subject column first and EmailNotification last. SubjectExists lets a later run skip the subject
 * column when it is already there, so the step can run again after stopping between the two
 * statements.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using System.Data;
    internal sealed class _7_57_DataAccountUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// The CASE yields exactly 1 or 0, so only the presence of EmailNotification gates this
        /// step. The presence of the subject column is checked on its own before it is added.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Accounts' and column_name = 'EmailNotification')) then 1 else 0 end";
        private const string cst_SubjectColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Accounts' and column_name = 'EmailNotificationSubject')) then 1 else 0 end";
        private const string cst_AlterAddEmailNotificationSubject = "ALTER TABLE Accounts ADD EmailNotificationSubject [nvarchar] (100) NULL";
        private const string cst_AlterAddEmailNotification = "ALTER TABLE Accounts ADD EmailNotification bit NULL";

        /// <summary>
        /// Set by Init only when the EmailNotification check returns 1; the subject column plays no
        /// part in it.
        /// </summary>
        private bool _Exists = false;

        public _7_57_DataAccountUpdate()
        {
        }

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                int? already_exists = (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommande) as int?);
                if (already_exists != null)
                {
                    if (already_exists == 1)
                    {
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
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_AlterAddEmailNotificationSubject, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // The || short-circuits. When SubjectExists is true, the subject ALTER never
                    // runs and the flow goes straight to EmailNotification. Otherwise that ALTER
                    // must return non-zero for the flow to continue.
                    if (SubjectExists(args) || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        using (ITCSQLCommande sql = new ITCSQLCommande(cst_AlterAddEmailNotification, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                        {
                            // EmailNotification is added last, so its presence, which Init checks,
                            // means the subject column was handled earlier.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sql) != 0)
                            {
                                return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                    // Reached when either ALTER returned zero; a subject column added before that
                    // point is found by SubjectExists on the next run.
                    return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }

        /// <summary>
        /// True when a run stopped before EmailNotification left the subject column in place.
        /// </summary>
        private static bool SubjectExists(IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_SubjectColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                return (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommande) as int?) == 1;
            }
        }
    }
}
