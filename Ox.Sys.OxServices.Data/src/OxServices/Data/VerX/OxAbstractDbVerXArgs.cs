/*
 * Base for the argument objects passed to version callbacks, holding the manager driver and the
 * run's context, such as MajApp or RestoreDB. ManagerDriver returns null once the driver is
 * missing or being disposed, so callbacks must check it. Disposal only drops the reference and
 * leaves the driver itself alone.
 */
using System;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Data.VerX
{
	[Serializable]
	abstract class OxAbstractDbVerXArgs : OxObject, IOxDbVersXArgs, ICloneable
	{
		private ITCManagerDriver managerDriver;
		public abstract object Clone();

		#region Dispose

		protected override void ExpliciteDispose()
		{
			try
			{
				managerDriver = null;
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region IOxDbVersXArgs Membres

		public ITCManagerDriver ManagerDriver
		{
			get
			{
                if(managerDriver == null || managerDriver.ITCDisposing)
                {
					return null;
                }

				return managerDriver;
            }
		}
		public OxDbVerXContext ContextVersX
		{
			get;
			private set;
		}
		#endregion

		protected OxAbstractDbVerXArgs(ITCManagerDriver managerDriver, OxDbVerXContext contextVersX)
		{
			this.managerDriver											= managerDriver;
			this.ContextVersX											= contextVersX;
		}
	}
}
