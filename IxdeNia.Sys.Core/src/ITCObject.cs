using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Xml.Serialization;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys
{
    /// <summary>
    /// Base object with a staged dispose lifecycle; subclasses override the hooks, not the public
    /// Dispose.
    /// </summary>
    [Serializable]
    [SoapType(IncludeInSchema = false)]              
    [XmlType(IncludeInSchema = false)]
    [IxdeNia.Sys.RegisterClasse.Classes.NoRegisterType]
    public class ITCObject : ITCBaseObject, IxdeNia.Sys.Interfaces.IITCObject, IxdeNia.Sys.RegisterClasse.Classes.IITCRefClassParamRef
    {
        #region	Evenements
        private const string STR_Disposed 				= "Disposed";
		private const string STR_ExpliciteDisposed		= "ExpliciteDisposed";

        /// <summary>
        /// Becomes true only after the whole sequence has run, in the finally block, even when a
        /// stage threw.
        /// </summary>
        [NonSerialized]private bool disposing;

        [field: NonSerialized]
        [Category("ITCObject")]
        [Description("Se déclenche lorsque l'objet est détruit par l'appel de dispose. On peut utiliser cette évènement pour libérer des ressources gérées.")]
        public event System.EventHandler Disposed;

        [field: NonSerialized]
        [Category("ITCObject")]
        [Description("Se déclenche lorsque l'objet est détruit.On peut utiliser cette évènement pour libérer des ressources non-gérées. Les ressources gérées peuvent être déjà détruites!!!!")]
        public event System.EventHandler ExpliciteDisposed;//detruit par l'utilisateur expicitement

        /// <summary>
        /// Gets a value that indicates whether the object is currently in the
        /// process of being disposed.
        /// </summary>
        [Browsable (false)]
        public bool ITCDisposing	{get {return disposing;}}

		/// <summary>
		/// Set to dt_GC by the finalizer before the sequence runs, so hooks can read how the object
		/// is being destroyed.
		/// </summary>
		[NonSerialized]private ITCDestroyType destroyType 				= ITCDestroyType.dt_Dispose;
        /// <summary>
        /// Gets a value that indicates the way by which the object is destroyed
        /// (explicitely by dispose() call or by the garbage collector).
        /// </summary>
		[Browsable (false)]
		public ITCDestroyType DestroyType {get {return destroyType;}}

		/// <summary>
		/// ITCExceptions raised by handlers pass through; anything else is wrapped in
		/// EventDisposeException naming the type and event.
		/// </summary>
		private void doEvent (EventHandler eh, string nameEvents)
		{
			if (eh != null)
			{
				try
				{
					eh(this, EventArgs.Empty);
				}
				catch (ITCException ex)
				{
					// Rethrowing with "throw ex" resets the stack trace of the original exception.
					throw ex;
				}
				catch (System.Exception ex)
				{//evenement de l'utilisateur ... Si il y a une erreur elle devra etre gerer par l'appelant.
					throw new EventDisposeException (String.Format("{0} --> {1}", GetType().FullName, nameEvents), ex);
				}
			}
		}
        #endregion Evenements
        #region Destruction 

		/// <summary>
		/// Order: Dispose(bool), then ExpliciteDispose or GCDispose, then the events, then
		/// FinalizeDispose. The first failure stops the later stages.
		/// </summary>
		private void DoInternalDispose (bool expliciteDispose)
		{
			try 
			{
				try
				{				
					// Runs first for both paths; failure is wrapped in DisposeException and the
					// events never fire.
					Dispose(expliciteDispose);
				}
				catch (System.Exception ex)
				{
					throw new DisposeException("Error in : " + GetType().FullName,  ex);	
				}

				if (expliciteDispose)
				{
					try
					{				
						ExpliciteDispose();
					}
					catch (System.Exception ex)
					{
						throw new ExpliciteDisposeException("Error in : " + GetType().FullName,  ex);	
					}
					
					// Fired only on an explicit Dispose, never from the finalizer.
					doEvent (ExpliciteDisposed	, STR_ExpliciteDisposed);
				}
				else
				{
					try
					{				
						GCDispose();
					}
					catch (System.Exception ex)
					{
						throw new GCDisposeException("Error in : " + GetType().FullName,  ex);	
					}
				}		
                
				// Fired on both paths, including from the finalizer thread, where managed
				// references may already be finalized.
				doEvent (Disposed			, STR_Disposed);

				try
				{
					// Last stage; must not call GC.SuppressFinalize, which the finally block
					// handles.
					FinalizeDispose(expliciteDispose);					
				}
				catch (System.Exception ex)
				{
					throw new DisposeException("Error in (FinalizeDispose): " + GetType().FullName, ex);	
				}

			}
			finally 
			{		
				// Suppressed even when a stage threw, so a failed explicit dispose is not repeated
				// by the finalizer.
				if (expliciteDispose)
					System.GC.SuppressFinalize(this);
			    // Nothing here checks this flag, so calling Dispose twice runs every stage and
			    // event again.
			    disposing = true;
			}			
		}	
		
		[ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
		public void Dispose()
		{
			// Reset to dt_Dispose on each explicit call.
			destroyType = ITCDestroyType.dt_Dispose;
			DoInternalDispose(true);
		}

		
		/// <summary>
		/// Methode executée quand il y a destruction explicite de l'objet (par dispose)..
		/// </summary>
		protected virtual void ExpliciteDispose()
		{
		}

		/// <summary>
		/// Methode executée quand il y a destruction de l'objet par le garbage collector.			
		/// </summary>
		protected virtual void GCDispose()
		{
		}
		/// <summary>
		/// Finazile l'objet.. Ne pas call GC.SuppressFinalize ici
		/// </summary>
		/// <param name="isExpliciteDispose"></param>
		protected virtual void FinalizeDispose(bool isExpliciteDispose)
		{
		}
		/// <summary>
		/// Methode executée pour destruction de l'objet par dispose ou le garbage collector
		/// </summary>
		/// <param name="disposing"> False si il y a destruction par le garbage collector </param>
		protected virtual void Dispose(bool disposing)
		{		
		}		
		/// <summary>
		/// destructeur
		/// </summary>
		~ITCObject()
		{
			// Exceptions thrown here escape the finalizer.
			destroyType = ITCDestroyType.dt_GC;
			DoInternalDispose(false);
		}
		#endregion destruction

        #region IITCRefClassParamRef Membres

        [Category("ITCObject")]
        [Description("Se déclenche lorsque est Instancié par l'enregistreur de classes")]
        public event INewInstanceRefClassHandler OnINewInstance;

        /// <summary>
        /// Called when the class registry creates the instance: the override hook runs first, then
        /// the OnINewInstance event; each failure is wrapped in ITCException.
        /// </summary>
        void IITCRefClassParamRef.NewInstanceRefClass(IxdeNia.Sys.ClassRegistery.IITCInfosClass InfosClass, IxdeNia.Sys.RegisterClasse.Classes.IITCParamRef _ParamRef)
        {
            try
            {
                DoOnNewInstanceRefClass(InfosClass, _ParamRef);
            }
            catch (Exception ex)
            {
                throw new ITCException(string.Format("Erreur dans la méthode surchargée : {0}.DoOnNewInstanceRefClass(...) !", GetType()), ex);
            }
            if (OnINewInstance != null)
            {
                try
                {
                    OnINewInstance(this, new INewInstanceRefClassArgs(InfosClass, _ParamRef));
                }
                catch (Exception ex)
                {
                    throw new ITCException("Erreur dans l'évènement utilisateur (OnINewInstance)!", ex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Override to initialise from registry data; runs before OnINewInstance subscribers are
        /// called.
        /// </summary>
        protected virtual void DoOnNewInstanceRefClass(IxdeNia.Sys.ClassRegistery.IITCInfosClass InfosClass, IITCParamRef _ParamRef)
        {
        }
	}
}
