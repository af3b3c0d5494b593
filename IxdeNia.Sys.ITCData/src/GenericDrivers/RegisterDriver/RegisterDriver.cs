/*
 * Class attribute that registers the decorated class as a driver under a name reference, or under
 * an integer code turned into its decimal string, and produces an ITCInfosDriver for that class.
 */
using System;

using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys.ITCData.GenericDrivers.RegisterDriver
{




    /// <summary>
    /// Repeatable, so one class can be registered under several names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public class RegisterDriver : InfosRegisterClassAttribute
	{

		#region Constructor parent
		/// <param name="_Code"></param>
		public RegisterDriver(int _Code)
			: this( _Code.ToString() )
		{
		}

		/// <param name="_NameRef"></param>
		public RegisterDriver(string _NameRef)
            : base ( _NameRef)
		{
		}

		#endregion



        /// <param name="type"></param>
        public override ITCInfosClass NewInfosClass(Type type)
		{
			return new ITCInfosDriver( this.NameRef, this.Titre, this.Commentaire,   type );
		}




    }
}
