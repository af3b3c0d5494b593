/*
 * Class attributes that name a handler type to run for one kind of query command: scalar, insert,
 * select or update. The abstract base takes the handler either as a Type or as a type name
 * resolved through TypeUtils.GetTypeCharge. In both cases Init stores it and passes it to
 * ClassUtils.CheckInterface against IITCHandlerQuery during construction. NewHandler later builds
 * instances from that stored type. Each subclass only fixes the ITCTypeRequete value that Commande
 * reports. StepMode defaults to Before, and FactoriseHandler is stored but marked obsolete.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Classes {
	using System;
	using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
	using IxdeNia.Sys.Utils;
	using IxdeNia.Sys.Utils.Classes;

	public abstract class AbstractHandlerQueryAttribute : ITCBaseAttribute {
		private Type typehandlerQuery;
		private bool factoriseHandler;

		/// <summary>
		/// Tells the query layer which command kind this attribute's handler applies to; each
		/// concrete subclass returns one fixed value.
		/// </summary>
		public abstract IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete Commande { get; }
		
		/// <summary>
		/// Defaults to Before, so an attribute that never sets StepMode keeps that step.
		/// </summary>
		private StepExecuteMode stepMode = StepExecuteMode.Before;

		public StepExecuteMode StepMode {
			get { return stepMode; }
			set { stepMode = value; }
		}

		[Obsolete("Non géré!!")]
		public bool FactoriseHandler {
			get { return factoriseHandler; }
			set { factoriseHandler = value; }
		}

		public Type TypehandlerQuery {
			get { return typehandlerQuery; }
		}
		
		/// <summary>
		/// Creates a new handler object on every call rather than caching one. The as cast yields
		/// null instead of throwing if the created object is not an IITCHandlerQuery.
		/// </summary>
		internal IITCHandlerQuery NewHandler() {
			return ClassUtils.NewInstance(TypehandlerQuery) as IITCHandlerQuery;
		}

		/// <summary>
		/// Being private, derived attributes cannot chain to it and must use a constructor that
		/// runs Init, so a handler type is always supplied.
		/// </summary>
		private AbstractHandlerQueryAttribute() { }

		protected AbstractHandlerQueryAttribute(string in_StrTypeHandlerQuery) {
			Init(TypeUtils.GetTypeCharge(in_StrTypeHandlerQuery, false, true));
		}

		protected AbstractHandlerQueryAttribute(System.Type TypeHandlerQuery) {
			Init(TypeHandlerQuery);
		}

		/// <summary>
		/// The field is set before the check so CheckInterface inspects exactly the type later used
		/// by NewHandler.
		/// </summary>
		private void Init(System.Type in_Type) {
			typehandlerQuery = in_Type;
			ClassUtils.CheckInterface(typehandlerQuery,"IITCHandlerQuery",true);;
		}
	}

	/// <summary>
	/// AllowMultiple=true lets one class carry several handlers for the same command.
	/// Inherited=false keeps subclasses from picking them up.
	/// </summary>
	[Obsolete]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true,Inherited= false)]
	public class HandlerQueryScalarAttribute : AbstractHandlerQueryAttribute {

		public override IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete Commande {
			get {
				return IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Scalar;
			}
		}

		public HandlerQueryScalarAttribute(string in_StrTypeHandlerQuery) : base(in_StrTypeHandlerQuery) { }

		public HandlerQueryScalarAttribute(System.Type TypeHandlerQuery) : base(TypeHandlerQuery) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true,Inherited= false)]
	public class HandlerQueryInsertAttribute : AbstractHandlerQueryAttribute {

		public override IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete Commande {
			get {
				return IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Insert;
			}
		}

		public HandlerQueryInsertAttribute(string in_StrTypeHandlerQuery) : base(in_StrTypeHandlerQuery) { }

		public HandlerQueryInsertAttribute(System.Type TypeHandlerQuery) : base(TypeHandlerQuery) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true,Inherited= false)]
	public class HandlerQuerySelectAttribute : AbstractHandlerQueryAttribute {

		public override IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete Commande {
			get {
				return IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Select;
			}
		}

		public HandlerQuerySelectAttribute(string in_StrTypeHandlerQuery) : base(in_StrTypeHandlerQuery) { }

		public HandlerQuerySelectAttribute(System.Type TypeHandlerQuery) : base(TypeHandlerQuery) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true,Inherited= false)]
	public class HandlerQueryUpdateAttribute : AbstractHandlerQueryAttribute {
		public override IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete Commande {
			get {
				return IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update;
			}
		}

		public HandlerQueryUpdateAttribute(string in_StrTypeHandlerQuery) : base(in_StrTypeHandlerQuery) { }

		public HandlerQueryUpdateAttribute(System.Type TypeHandlerQuery) : base(TypeHandlerQuery) { }
	}
}
