/*
 * An assembly-level attribute naming the database versioning controller type to create. The
 * constructor rejects a null type, or one not implementing IOxDbVerXControler. Because of that
 * check, NewControler can cast the instance that ClassUtils builds from the stored type. A
 * dedicated exception type reports the interface failure.
 */
using System;
using IxdeNia.Sys;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Data.VerX
{
	//############# OxDbVerXControlerAttribute #############

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
	public sealed class OxDbVersXControlerAttribute : OxBaseAttribute
	{
		#region " Fields "

		private static readonly Type _ContratControllerCallBack = typeof(IOxDbVerXControler);
		/// <summary>
		/// Exposed only through DefaultControler; the attribute itself never uses this type.
		/// </summary>
		private static readonly Type _DefaultControler = typeof(DefaultControlerVersX);
		private Type type;

		#endregion

		#region " Properties "

		public static Type DefaultControler
		{
			get { return _DefaultControler; }
		}

		/// <summary>
		/// Controller contrat
		/// </summary>
		public static Type ContratControllerCallBack
		{
			get { return _ContratControllerCallBack; }
		}

		public Type Type
		{
			get { return type; }
		}

		#endregion

		#region " Methods " 

		/// <summary>
		/// Creates a new controller on each call rather than caching one.
		/// </summary>
		public IOxDbVerXControler NewControler()
		{
			return (IOxDbVerXControler)ClassUtils.NewInstance(type);
		}

		#endregion

		#region " Builders "

		public OxDbVersXControlerAttribute(Type type)
		{
			if (type == null)
			{
				throw new OxArgumentNullException("type");
			}

			if (!ClassUtils.CheckInterface(type, _ContratControllerCallBack, false))
			{
				// The message names both types, for example "Invalid controller : X. Not
				// implemented : Ox.Sys.OxServices.Data.VerX.IOxDbVerXControler".
				throw new OxDbVersXControlerAttributeException("Invalid controller : " + type.FullName + ". Not implemented : " + _ContratControllerCallBack.FullName);
			}

			this.type = type;
		}

		#endregion
	}

	/// <summary>
	/// The protected serialization constructor lets this exception be serialized like its base.
	/// </summary>
	[Serializable]
	public class OxDbVersXControlerAttributeException : OxTechnicalException
	{
		#region " Constructor "
		public OxDbVersXControlerAttributeException()
		{
		}

		public OxDbVersXControlerAttributeException(String message)
			: base(message)
		{
		}

		public OxDbVersXControlerAttributeException(String message, Exception inner)
			: base(message, inner)
		{
		}

		protected OxDbVersXControlerAttributeException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
	}
}
