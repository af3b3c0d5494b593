/*
 * Base for database structure-update callbacks. Subclasses queue raw SQL text with AddInitCMD, and
 * ExecuteInit later runs that queue in insertion order through the driver carried by the callback
 * arguments. ColumnExists asks information_schema whether a column is already present, so a step
 * can add only what is missing. Unless overridden, each of the four lifecycle methods returns an
 * OK result labelled with its own name. Disposal releases the queued commands.
 */
using System.Data;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Data.VerX
{
    /// <summary>
    /// Call Back de mise a jour de structure d'une base de donnée
    /// </summary>
    public abstract class AbstractDbVerXCallBack : OxObject , IOxDbVersXCallBack
    {
        /// <summary>
        /// Commands queued by AddInitCMD and replayed by ExecuteInit. This instance owns them: they
        /// are disposed and the field set to null in ExpliciteDispose.
        /// </summary>
        private ITCInterfaceList<ITCSQLCommande, IITCPredicateSQLCommande> initCMD = new ITCInterfaceList<ITCSQLCommande, IITCPredicateSQLCommande>();
        protected override void ExpliciteDispose()
        {
            try
            {
                // The finally block below makes the base disposal run even if disposing the queued
                // commands throws.
                initCMD?.Dispose();
                initCMD = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        protected void AddInitCMD(params string[] cmds)
        {
            foreach (string cmd in cmds)
            {
                // Each string becomes a text command of unspecified request type. Nothing is
                // executed here, and adding the same text twice queues it twice.
                initCMD.Add(new ITCSQLCommande(cmd, CommandType.Text, ITCTypeRequete.NonSpecifie));
            }
        }
        protected IResult ExecuteInit(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande cmd in initCMD)
            {
                // Commands run in the order they were added. There is no catch, so a driver
                // exception stops the loop and skips the OK result below.
                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// True when the table already has the column, as after a step that stopped part way; a
        /// step then adds only the columns it lacks.
        /// </summary>
        protected static bool ColumnExists(IOxDbVersXCallBackArgs args, string tableName, string columnName)
        {
            using (ITCSQLCommande command = new ITCSQLCommande("select Count(1) from information_schema.columns where table_name = @TableName and Column_Name = @ColumnName", CommandType.Text, ITCTypeRequete.Query))
            {
                command.AddParametre(args.ManagerDriver.NewDataParameter("TableName", tableName));
                command.AddParametre(args.ManagerDriver.NewDataParameter("ColumnName", columnName));
                // The scalar is cast with "as int?", so a null or non-int value gives a lifted
                // comparison of null > 0, which is false. A count of 1 gives true.
                return (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?) > 0;
            }
        }
        protected AbstractDbVerXCallBack()
            : base()
        {
          
        }

        /// <summary>
        /// The defaults below do no work and only return an OK result tagged with the phase name.
        /// Subclasses override the phases they need.
        /// </summary>
        public virtual IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK("Init");
        }

        public virtual IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK("Execute");
        }

        public virtual IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK("Finish");
        }

        public virtual IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK("RollBack");
        }
    }
}
