using System;
using IxdeNia.Sys.Interfaces;
using System.Security.Permissions;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
namespace IxdeNia.Sys
{
    [Serializable]
    [SoapType(IncludeInSchema = false)]
    [XmlType(IncludeInSchema = false)]
    [ComVisible(true)]
    public abstract class ITCMarshalByRefObject : ITCBaseMarshalByRefObject, IITCMarshalByRefObject
											  
    {
        #region	Evenements
        private const string STR_Disposed = "Disposed";
        private const string STR_ExpliciteDisposed = "ExpliciteDisposed";        
		[NonSerialized]private bool disposing;

        public event System.EventHandler ExpliciteDisposed;//detruit par l'utilisateur expicitement


        public event System.EventHandler Disposed;
        #endregion Evenements

		/// <summary>
		/// Same event wrapping as ITCObject: ITCExceptions propagate, others become
		/// EventDisposeException.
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
					throw ex;
				}
				catch (System.Exception ex)
				{//evenement de l'utilisateur ... Si il y a une erreur elle devra etre gerer par l'appelant.
					throw new EventDisposeException (String.Format("{0} --> {1}", this.GetType().FullName, nameEvents), ex);
				}
			}
		}

        #region Destruction 

		/// <summary>
		/// Same staged order as ITCObject, plus a remoting disconnect in the finally block.
		/// </summary>
		private void DoInternalDispose (bool expliciteDispose)
		{
			try 
			{
				try
				{				
					Dispose(expliciteDispose);
				}
				catch (System.Exception ex)
				{
					throw new DisposeException("Error in : " + this.GetType().FullName, ex);	
				}

				if (expliciteDispose)
				{
					try
					{				
						ExpliciteDispose();
					}
					catch (System.Exception ex)
					{
						throw new ExpliciteDisposeException("Error in : " + this.GetType().FullName, ex);	
					}
					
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
						throw new GCDisposeException("Error in : " + this.GetType().FullName, ex);	
					}
				}		

				doEvent (Disposed			, STR_Disposed);

				try
				{
					FinalizeDispose(expliciteDispose);					
				}
				catch (System.Exception ex)
				{
					throw new DisposeException("Error in (FinalizeDispose): " + this.GetType().FullName, ex);	
				}

			}
			finally 
			{		
                // Disconnect runs even when a stage threw, so remote clients stop reaching a
                // half-disposed object. It runs once only.
                if (!disposing)
				    RemotingServices.Disconnect(this);
			    if (expliciteDispose)   System.GC.SuppressFinalize(this);
                // The disposing flag blocks only a second Disconnect; the stages and events still
                // run again on a repeated Dispose.
                disposing = true;
			}			
		}	
		
		[ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
		public void Dispose()
		{
			destroyType = ITCDestroyType.dt_Dispose;
			DoInternalDispose(true);
		}		

        /// <summary>
        /// Declared after Dispose but set in it; dt_GC only when the finalizer runs.
        /// </summary>
        [NonSerialized]private ITCDestroyType destroyType = ITCDestroyType.dt_Dispose;

        #region Proprietes
        /// <summary>
        /// Gets a value that indicates whether the object is currently in the
        /// process of being disposed.
        /// </summary>
        [Browsable (false)]
        public bool ITCDisposing	{get {return disposing;}}


        /// <summary>
        /// Gets a value that indicates the way by which the object is destroyed
        /// (explicitely by dispose() call or by the garbage collector).
        /// </summary>
		[Browsable (false)]
		public ITCDestroyType DestroyType {get {return destroyType;}}
        #endregion Proprietes
		
		
		/// <summary>
		/// destructeur
		/// </summary>
		~ITCMarshalByRefObject()
		{
			// Finalizer path: events and hooks run on the finalizer thread and their exceptions
			// escape it.
			destroyType = ITCDestroyType.dt_GC;
			DoInternalDispose(false);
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
		#endregion destruction
    }
}
