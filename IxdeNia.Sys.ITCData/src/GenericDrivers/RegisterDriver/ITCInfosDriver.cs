/*
 * Registry entry for a driver class. It checks every registered type against IITCDriver, and it
 * creates and caches one driver instance the first time Driver is read.
 */
using System;

using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.GenericDrivers.RegisterDriver
{


	[Serializable]
	public class ITCInfosDriver :ITCInfosClass
	{

        /// <summary>
        /// The contract that CheckType verifies for every type registered through this entry.
        /// </summary>
        private static readonly Type _ITCDriverContract = typeof(IITCDriver);
        private IITCDriver driver;


		#region Accesseurs

        /// <summary>
        ///  Le type contrat requis.
        /// </summary>
        public static Type ITCDriverContract
        {
            get { return _ITCDriverContract; }
        }


		[System.ComponentModel.Browsable(false)]
		public IITCDriver Driver
		{

		
			get
			{

				// Locks on the entry itself so that concurrent first reads create a single
				// instance; later reads get the cached one.
				System.Threading.Monitor.Enter(this);
				try
				{
					if (driver == null)
					{
                        // If NewInstance returns an object that is not an IITCDriver, the cast
                        // gives null and the next read tries the creation again.
                        driver = this.NewInstance() as IITCDriver;
					}

				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}

				return driver;
			}


		}

		#endregion





		#region  Vérification


        /// <summary>
        ///  Vérifier l'interface requise.
        /// </summary>
        /// <param name="t"></param>
		protected override void CheckType(Type t)
		{
			base.CheckType(t);
            // Runs after the inherited checks, then verifies the type against the IITCDriver
            // contract.
            ClassUtils.CheckInterface(t, ITCDriverContract, true);
		}


		#endregion





        #region  Constructor ITCInfosDriver
        /// <param name="nameRef"></param>
        /// <param name="typeClass"></param>
        public ITCInfosDriver(string nameRef, Type typeClass)
            : this(nameRef, string.Empty, string.Empty, typeClass)
        { }



        /// <param name="nameref"></param>
        /// <param name="text"></param>
        /// <param name="description"></param>
        /// <param name="typeClasses"></param>
        public ITCInfosDriver(string nameref, string text, string description, Type typeClasses)
            : base(nameref, text, description, typeClasses)
        {
        }

        #endregion



	}
}
