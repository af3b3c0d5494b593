/*
 * Three sealed attributes that tie a class to a mapped class type for delete, update or insert.
 * Each passes the type to AbstractConvertInstanceMapAttribute and reports its command through
 * Commande.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes {
	/// <summary>
	/// AllowMultiple=false allows at most one delete mapping per class, while Inherited=true lets
	/// derived classes see the base class's mapping.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=true)]
	public sealed class ConvertDeleteInstanceMapAttribute : AbstractConvertInstanceMapAttribute {

		public ConvertDeleteInstanceMapAttribute(Type newTypeClasseMappee) : base(newTypeClasseMappee) { }

		public override ITCTypeRequete Commande {
			get { return ITCTypeRequete.tr_Delete; }
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=true)]
	public sealed class ConvertUpdateInstanceMapAttribute : AbstractConvertInstanceMapAttribute {

		public ConvertUpdateInstanceMapAttribute(Type newTypeClasseMappee) : base(newTypeClasseMappee) { }

		public override ITCTypeRequete Commande {
			get { return ITCTypeRequete.tr_Update; }
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=true)]
	public sealed class ConvertInsertInstanceMapAttribute : AbstractConvertInstanceMapAttribute {

		public ConvertInsertInstanceMapAttribute(Type newTypeClasseMappee) : base(newTypeClasseMappee) { }

		public override ITCTypeRequete Commande {
			get { return ITCTypeRequete.tr_Insert; }
		}
	}
}
