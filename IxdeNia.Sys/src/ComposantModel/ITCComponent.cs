/*
 * Component base class that splits disposal into overridable hooks and wraps each hook's failure
 * in its own exception type. Outside design mode, Dispose(bool) runs DoInternalDispose, which
 * calls DoDispose and then either ExpliciteDispose plus the ExpliciteDisposed event for an
 * explicit dispose, or GCDispose for a finalizer-driven one. Component's own Dispose follows, then
 * FinalizeDispose. The disposing flag records that internal disposal has run and limits remoting
 * disconnection to the first pass.
 */
using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Runtime.Remoting;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
	[Serializable]
	[System.ComponentModel.DesignerCategory("Component")]
	[ToolboxItem(false)]
	[IxdeNia.Sys.RegisterClasse.Classes.NoRegisterTypeAttribute]
	public class ITCComponent : Component, IITCComponent
	{
        #region Fields

        private const string STR_Disposed = "Disposed";
		private const string STR_ExpliciteDisposed = "ExpliciteDisposed";
		[NonSerialized]
		private bool                  disposing;
        [NonSerialized]
        private ITCDestroyType destroyType = ITCDestroyType.NotSpecified;

        #endregion Fields 

        #region Events

        public event EventHandler ExpliciteDisposed;

        #endregion Events 

        #region Methods
        
		/// <summary>
		/// Adds itself to the container when one is given, so disposing the container also disposes
		/// this component.
		/// </summary>
		public ITCComponent(IContainer container)
		{
			if (container != null)
				container.Add(this);
		} //ITCComponent

		public ITCComponent()
			: this(null)
		{
		} //ITCComponent


		///<summary>Vérifie si le composant est en cours de desctruction.</summary>
		[Browsable(false)]
		public bool ITCDisposing { get { return disposing; } }

		[Browsable(false)]
		public ITCDestroyType DestroyType
		{
			get { return destroyType; }
		} //DestroyType
        
		[System.Xml.Serialization.XmlIgnore]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ISite Site 
		{ 
			get { return base.Site; }
			set { base.Site = value; }
		} //Site

		/// <summary>
		/// Raises the event with empty args. An ITCException from a handler is rethrown; any other
		/// exception is wrapped in EventDisposeException whose message is the full type name, an
		/// arrow and the event name, such as "My.Ns.Comp --&gt; ExpliciteDisposed".
		/// </summary>
		private void doEvent(EventHandler eh, string nameEvents)
		{
			if (eh != null)
				try
				{
					eh(this, EventArgs.Empty);
				}
				catch (ITCException itcerr)
				{
					throw itcerr;
				}
				catch (Exception err)
				{
					throw new EventDisposeException(this.GetType().FullName + " --> " + nameEvents, err);
				}
		} //doEvent

		/// <summary>
		/// expliciteDispose is true when reached from Dispose() and false when reached from the
		/// finalizer.
		/// </summary>
		private void DoInternalDispose(bool expliciteDispose)
		{
			try
			{
				//Appel au Dipose surchargable de l'utilisateur.
				try
				{
					// DoDispose runs first on both paths; if it throws, the explicit or GC hook
					// after it is skipped.
					this.DoDispose(expliciteDispose);
				}
				catch (Exception e)
				{
					throw new DisposeException("Error in : " + this.GetType().FullName, e);
				}

				if (expliciteDispose)
				{
					try
					{
						this.ExpliciteDispose();
					}
					catch (Exception e)
					{
						throw new ExpliciteDisposeException("Error in : " + this.GetType().FullName, e);
					}
					//Gestion données Internes.

					doEvent(ExpliciteDisposed, STR_ExpliciteDisposed);
				}
				else
				{
					try
					{
						this.GCDispose();
					}
					catch (Exception e)
					{
						throw new GCDisposeException("Error in : " + this.GetType().FullName, e);
					}
				}
			}
			finally
			{
				// Runs even when a hook throws: the object is disconnected from remoting on the
				// first pass only, then marked as disposing.
				if (!disposing)
                    RemotingServices.Disconnect(this);

				disposing = true;
			}

		} //DoInternalDispose

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected bool DesignMode { get { return base.DesignMode || ComponentUtils.IsDesignMode(this); } }

        /// <summary>
        /// Sealed so subclasses use the hooks instead. base.Dispose always runs; FinalizeDispose
        /// follows it even in design mode, but not when DoInternalDispose threw.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
		{
			try
			{
				// Appelle Dispose en mode standard.			
				if (!DesignMode)
					DoInternalDispose(disposing);
			}
			finally
			{
				base.Dispose(disposing);
			}
			//Appel au Dispose final de l'utilisateur.
			try
			{
				this.FinalizeDispose(disposing);
			}
			catch (Exception e)
			{
				throw new DisposeException("Error in (FinalizeDispose): " + this.GetType().FullName, e);
			}

		}

		/// <summary>
		/// Dispose this component from the interface IITCComponent by user.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public void Dispose()
		{
			// Resets the destroy type; Component.Dispose then calls Dispose(true) and suppresses
			// finalization.
			destroyType = ITCDestroyType.NotSpecified;
			base.Dispose();
		}

		/// <summary>
		/// Empty hooks for subclasses: DoDispose runs on every internal disposal, ExpliciteDispose
		/// only on explicit ones, GCDispose only on finalizer ones, and FinalizeDispose last with
		/// the explicit flag.
		/// </summary>
		protected virtual void ExpliciteDispose()
		{		
		} //ExpliciteDispose

		protected virtual void GCDispose()
		{		
		} //GCDispose

		protected virtual void FinalizeDispose(bool isExpliciteDispose)
		{
		} //FinalizeDispose

		protected virtual void DoDispose(bool disposing)
		{
		} //DoDispose


        #endregion Methods 

    }

}
