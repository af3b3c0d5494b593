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
        private ITCInterfaceList<ITCSQLCommande, IITCPredicateSQLCommande> initCMD = new ITCInterfaceList<ITCSQLCommande, IITCPredicateSQLCommande>();
        protected override void ExpliciteDispose()
        {
            try
            {
                initCMD?.Dispose();
                initCMD = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        /// <summary>
        /// Commands are queued in call order and run in that order by ExecuteInit; each runs as
        /// plain text SQL.
        /// </summary>
        protected void AddInitCMD(params string[] cmds)
        {
            foreach (string cmd in cmds)
            {
                initCMD.Add(new ITCSQLCommande(cmd, CommandType.Text, ITCTypeRequete.NonSpecifie));
            }
        }
        /// <summary>
        /// Runs each queued command against the caller's driver with no result check, so a failing
        /// command throws and stops the remaining ones.
        /// </summary>
        protected IResult ExecuteInit(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande cmd in initCMD)
            {
                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
            }
            return ResultServiceHelper.NewResultOK();
        }
        protected AbstractDbVerXCallBack()
            : base()
        {
          
        }

        /// <summary>
        /// The default phases do nothing and report success; subclasses override only the phases
        /// they need.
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
