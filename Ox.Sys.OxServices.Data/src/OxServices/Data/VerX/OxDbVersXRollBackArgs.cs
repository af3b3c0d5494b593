/*
 * Rollback arguments: the step data plus the result of the failure being rolled back. When
 * cloneResult is true, the stored result is a new one built by ResultServiceHelper.NewResult from
 * the one given. IsError reads false when no result is held. Cloning goes through NewInstance, so
 * a clone is again rollback args with its own new copy of the result.
 */
using System;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Data.VerX
{
	[Serializable]
	sealed class OxDbVersXRollBackArgs : OxDbVerXCallBackArgs, IOxDbVersXRollBackArgs
	{
        IResult result;

        public bool IsError
		{
			get
			{
                if(result == null)
                {
					return false;
                }
				return result.IsError;
			}
		}
        public IResult Result
        {
			get { return result; }
		}

		public OxDbVersXRollBackArgs(ITCManagerDriver managerDriver, OxDbVerXContext contextVersX, IResult result, bool cloneResult)
            : base(managerDriver, contextVersX)
        {
            this.result = cloneResult ? ResultServiceHelper.NewResult(result) : this.result;
		}
		
		protected override OxDbVerXCallBackArgs NewInstance()
		{
			return new OxDbVersXRollBackArgs(ManagerDriver, ContextVersX, result, true);
		}
		public override object Clone()
		{
			return base.Clone();
		}
	}
}
