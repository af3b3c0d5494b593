using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel.ITCDesign {
	/// <summary>
	/// Designer des verbes intelligent <br />scanner les méthodes annotées avec <see cref="ITCVerbComponentAttribute"/> pour l'affichage <br />Le constructeur ne doit pas avoir de paramètres.
	/// </summary>
	public class VerbsComposantDesigner : ComponentDesigner {
		/// <summary>
		/// Variable contenant les verbes pour le designer.
		/// </summary>
		private readonly DesignerVerbCollection _Verbs;
		/// <summary>
		/// Variable contenant les informations sur les verbes action.
		/// </summary>
		private readonly Dictionary<DesignerVerb , _IITCVerbInfo> _Actions;
		/// <summary>
		/// Variable de composant.
		/// </summary>
		private IComponent component = null;
		/// <inheritdoc cref="VerbsComposantDesigner"/>
		public VerbsComposantDesigner() {
			// Both stores are created here so that Verbs never returns null, even before
			// Initialize runs or when it receives no component.
			this._Verbs = new DesignerVerbCollection();
			this._Actions = new Dictionary<DesignerVerb , _IITCVerbInfo>();
		}

		/// <summary>
		/// Recherche de l'implémentation des verbes effectuée ici.
		/// </summary>
		/// <inheritdoc cref="ComponentDesigner.Initialize(IComponent)"/>
		public sealed override void Initialize( IComponent component ) {
			// A null component leaves the verb list empty, but base.Initialize is still called
			// below.
			if( component != null ) {
				this.component = component;
				// Public and non-public instance methods, inherited ones included, are scanned.
				MethodInfo[] methods = component.GetType().GetMethods( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod );
				foreach( MethodInfo m in methods ) {
					ITCVerbComponentAttribute rule = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCVerbComponentAttribute , MethodInfo>( m , true );

					if( rule != null ) {
						//Attribut de l'expression
						ITCDescriptionAttribute description = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCDescriptionAttribute , MethodInfo>( m , true );
						ITCDisplayNameAttribute displayName = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCDisplayNameAttribute , MethodInfo>( m , true );
						
						// A missing or blank display name falls back to the method name. The
						// description falls back only when its attribute is missing, so an empty
						// description is kept as is.
						string dName = displayName != null && !STRUtils.IsNullOrWhiteSpace( displayName.DisplayName ) ? displayName.DisplayName : m.Name;
						string desc = description != null ? description.Description : m.Name;

						// Every verb built here shares DoActionVerb, so the _Actions lookup is
						// what tells the verbs apart when clicked.
						DesignerVerb verb = new DesignerVerb( dName , this.DoActionVerb );
						verb.Description = desc;

						this._Verbs.Add( verb );

						// This writes to the attribute instance returned for the method, so a
						// blank Uid defaults to the method name, for example "Reset" for a method
						// named Reset.
						if( STRUtils.IsNullOrWhiteSpace( rule.Uid ) )
							rule.Uid = m.Name;

						// The indexer overwrites rather than throws, and each DesignerVerb is a
						// new instance, so every marked method keeps its own entry.
						this._Actions[ verb ] = new _ITCVerbInfo( this.component , m , rule ) { Verb = verb };
					}
				}
				/*	Verbes spécifiés dans la classe de base du designer. */
				if( CollectionUtils.IsElementArray( this.DesignerVerbs ) )
					this._Verbs.AddRange( this.DesignerVerbs );
			}
			// Runs after the scan so the base designer sees a fully built verb list.
			base.Initialize( component );
		}
		/// <summary>
		/// Verbes du designer
		/// </summary>
		protected virtual DesignerVerb[] DesignerVerbs {
			get {
				// Null means the designer adds no verbs of its own.
				return null;
			}
		}
		/// <inheritdoc cref="EventHandler"/>
		protected virtual void OnClickDesignerVerb( DesignerVerb verb ) { }

		/// <summary>
		/// Arrive après l'appel des méthodes désignées comme des actions intelligentes.
		/// </summary>
		/// <param name="verbInfo"></param>
		/// <param name="returnValue"></param>
		protected virtual void OnReturnInvokMethod( _IITCVerbInfo verbInfo , object returnValue ) { }

		/// <inheritdoc cref="EventHandler"/>
		protected virtual void OnClickVerb( Object sender , _IITCVerbInfo verbInfo ) {
			// Non-invokable verbs do nothing here, because Invoke(object) would throw for them.
			if( verbInfo.Invokable )
				this.OnReturnInvokMethod( verbInfo , verbInfo.Invoke( this.component ) );
		}

		private void DoActionVerb( Object sender , EventArgs args ) {
			// Verbs missing from _Actions, such as those supplied through DesignerVerbs, are
			// routed to OnClickDesignerVerb instead.
			if( sender is DesignerVerb verb ) {
				if( _Actions.ContainsKey( verb ) )
					this.OnClickVerb( sender , _Actions[ verb ] );
				else
					this.OnClickDesignerVerb( verb );
			}
		}

		/// <inheritdoc cref="DesignerVerb"/>
		public sealed override DesignerVerbCollection Verbs => this._Verbs;
	}
	/// <summary>
	/// Information sur les verbes.
	/// </summary>
	internal sealed class _ITCVerbInfo : ITCObject , _IITCVerbInfo {
		/// <inheritdoc cref="MethodInfo"/>
		private MethodInfo method;
		/// <summary>
		/// Verbes affecté à la méthode.
		/// </summary>
		private DesignerVerb verb;
		/// <summary>
		/// Référence du composant.
		/// </summary>
		private IComponent component;
		/// <summary>
		/// Le composant lié à l'information.
		/// </summary>
		public IComponent Component => this.component;
		/// <inheritdoc cref="MethodInfo"/>
		public MethodInfo Method => this.method;
		/// <inheritdoc cref="ITCVerbComponentAttribute"/>
		public ITCVerbComponentAttribute Rule {
			get; private set;
		}
		/// <summary>
		/// Le verbe lié à l'information.
		/// </summary>
		public DesignerVerb Verb {
			// The setter is public because _IITCVerbInfo requires Verb to be settable; Initialize
			// assigns it right after construction.
			get => this.verb; set => verb = value;
		}
		/// <summary>
		/// <c>true</c> pour les méthode que l'on peut invoquer sans aucun paramètre.
		/// </summary>
		public bool Invokable {
			get; private set;
		}
		/// <summary>
		/// Invoke la méthode avec l'instance visé.<br />
		/// Ne peux être invoqué sans paramètre(s) 
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		/// <exception cref="ITCException"></exception>
		public object Invoke( object instance ) {
			if( this.Invokable )
				return this.method.Invoke( instance , null );
			// Calling this when Invokable is false always throws, with the method signature in the
			// message.
			throw new ITCException( $"{ReflexionUtils.GetSignature_MethodeInfo(this.method)} not invokable." );
		}
		/// <summary>
		/// Invoke la méthode sur le composant lié.
		/// </summary>
		/// <param name="parameters "></param>
		/// <returns></returns>
		public object Invoke( object[] parameters ) => this.Invoke( this.component , parameters );
		/// <summary>
		/// Invoke la méthode sur l'instance visé.
		/// </summary>
		/// <param name="parameters "></param>
		/// <returns></returns>
		public object Invoke( object instance , object[] parameters ) => this.method.Invoke( instance , parameters );
		/// <inheritdoc cref="_ITCVerbInfo"/>
		public _ITCVerbInfo( IComponent component , MethodInfo method , ITCVerbComponentAttribute rule ) {
			this.component = component;
			this.method = method;
			// Invokable is computed once here; Rule.InvokeMethod must be true for the method to be
			// run on click.
			this.Invokable = this.method != null && !CollectionUtils.IsElementArray( this.method.GetParameters() ) && rule.InvokeMethod;
			this.Rule = rule;
		}
	}
	/// <exemple>
	///		<![CDATA[
	///		List<_IITCVerbInfo> verbs;
	///		foreach( _IITCVerbInfo b in verbs )
	///			if( b.Invokable )
	///				b.Invoke( null );
	///		]]>
	///	</exemple>
	public interface _IITCVerbInfo {
		/// <summary>
		/// Invoke la méthode avec l'instance visé.<br />
		/// Ne peux être invoqué sans paramètre(s) 
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		/// <exception cref="ITCException"></exception>
		object Invoke( object instance );
		/// <summary>
		/// Invoke la méthode sur l'instance visé.
		/// </summary>
		/// <param name="parameters "></param>
		/// <returns></returns>
		object Invoke( object instance , object[] parameters );
		/// <summary>
		/// La méthode cible.
		/// </summary>
		MethodInfo Method {
			get;
		}
		/// <summary>
		/// Les règles auxquelles sont rattaché à ce <see cref="_IITCVerbInfo"/>.
		/// </summary>
		ITCVerbComponentAttribute Rule {
			get;
		}
		/// <summary>
		/// Le verbe lié à l'information.
		/// </summary>
		DesignerVerb Verb {
			get;
			set;
		}
		/// <summary>
		/// <c>true</c> pour les méthode que l'on peut invoquer sans aucun paramètre.
		/// </summary>
		bool Invokable {
			get;
		}
	}
}
