/*
 * Base for version-bound callbacks. It stores the application version passed at construction and
 * leaves all four phases, Init, Execute, Finish and RollBack, for subclasses to implement.
 */
using System;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
    public abstract class AbstractOxDbVersXCallBack : OxObject , IOxDbVersXCallBack
    {
        /// <summary>
        /// Set once in the constructor and exposed unchanged through AppVers.
        /// </summary>
        readonly Version vers ;
        public Version AppVers { get { return vers; } }
        protected AbstractOxDbVersXCallBack(Version vers)
            : base()
        {
            this.vers = vers;
        }
        public abstract IResult Init(object sender, IOxDbVersXCallBackArgs args);
        public abstract IResult Execute(object sender, IOxDbVersXCallBackArgs args);
        public abstract IResult Finish(object sender, IOxDbVersXCallBackArgs args);
        public abstract IResult RollBack(object sender, IOxDbVersXRollBackArgs args);
    }
}
