/*
 * Assembly-level attribute that registers a driver class named in the attribute rather than the
 * decorated element. It can be repeated to register several drivers from one assembly.
 */
using System;

using IxdeNia.Sys.ITCData.GenericDrivers;

using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys.ITCData.GenericDrivers.RegisterDriver
{





	[NoRegisterTypeAttribute]
	[AttributeUsage(AttributeTargets.Assembly,AllowMultiple=true, Inherited=false)]
	public class RegisterDriverInAssembly : InfosRegisterClassAttribute
	{
		private readonly Type typeClassRef;

		/// <summary>
		/// Driver class registered under NameRef.
		/// </summary>
		public Type TypeClassRef
		{
			get { return typeClassRef; }
		}

		#region Constructor parent
		/// <param name="typeClasse"></param>
		/// <param name="code"></param>
		public RegisterDriverInAssembly(Type typeClasse, int code)
			: this( typeClasse , code.ToString())
		{
		}


		/// <param name="typeClasse"></param>
		/// <param name="nameRef"></param>
		public RegisterDriverInAssembly(Type typeClasse, string nameRef)
			:base ( nameRef)
		{
			typeClassRef = typeClasse;
		}


		#endregion


        /// <param name="type"></param>
        public override ITCInfosClass NewInfosClass(Type type)
		{
			// The type argument is ignored; the entry always describes TypeClassRef as given to
			// the constructor.
			return new ITCInfosDriver( this.NameRef, this.Titre, this.Commentaire, this.TypeClassRef);
		}

	}


}
