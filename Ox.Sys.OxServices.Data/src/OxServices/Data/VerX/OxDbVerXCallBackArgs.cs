/*
 * Argument object for one callback step, adding the step and the stored and target versions, which
 * only code in this assembly can set. Clone builds the copy through the virtual NewInstance, so a
 * derived args type clones into its own type. It copies both versions with Version.Clone, so both
 * must be set before cloning.
 */
using System;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace Ox.Sys.OxServices.Data.VerX
{
	[Serializable]
	class OxDbVerXCallBackArgs : OxAbstractDbVerXArgs, IOxDbVersXCallBackArgs
	{
		private Version currentDbVersion;
		private Version finalDbVers;
        private OxDbVersXStep step;

        public OxDbVersXStep Step
		{
			get { return step; }
            internal set { step = value; }
		}
        public Version CurrentDbVersion
		{
			get { return currentDbVersion; }
            internal set { currentDbVersion = value; }
        }
        public Version FinalDbVers
		{
			get { return finalDbVers; }
            internal set { finalDbVers = value; }
        }
		
		public OxDbVerXCallBackArgs(ITCManagerDriver managerDriver, OxDbVerXContext contextVersX)
			:base(managerDriver, contextVersX)
		{
		}

		#region IOxDbVersXArgs Membres

		protected virtual OxDbVerXCallBackArgs NewInstance()
		{
			return new OxDbVerXCallBackArgs(ManagerDriver, ContextVersX);
		}
		public override object Clone()
		{
			OxDbVerXCallBackArgs clone			= NewInstance();
            clone.step							= this.step;
			clone.currentDbVersion				= (Version)this.currentDbVersion.Clone();
			clone.finalDbVers					= (Version)this.finalDbVers.Clone();
			return clone;
		}

		#endregion
	}
}
