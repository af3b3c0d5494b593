/*
 * Schema-level event data built around a column-mapping event. It adds the mapped column (the
 * sender) and the entity member description, and delegates Result to the wrapped column args, so
 * both views share one result object.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys;

namespace OxConnectorEntity
{
	public class SchemaEntityColumNameDestinationChangedArgs : ITCEventArgs
	{
		private IMapColumn mapSourceDestination;
		/// <summary>Magnagement des column</summary>
		public IMapColumn MapSourceDestination
		{
			get { return this.mapSourceDestination; }
		}

		private IDescriptionMemberEntity descriptionMemberEntity;
		/// <summary>Description du menber d'entité</summary>
		public IDescriptionMemberEntity DescriptionMemberEntity
		{
			get { return this.descriptionMemberEntity; }
		}

		private MapColumnColumnNameChangedArgs args;
        protected internal MapColumnColumnNameChangedArgs Args
        { get { return this.args; } }

		/// <summary>Les infos du résulat</summary>
		public IResult Result
		{
			get { return this.args.Result; }
			internal set { this.args.Result = (ResultService)value; }
		}

		private SchemaEntityColumNameDestinationChangedArgs()
		{ }
		/// <summary>
		/// The sender must be an IMapColumn or the cast throws InvalidCastException. Args is kept
		/// so subclasses can reach the concrete column args.
		/// </summary>
		internal SchemaEntityColumNameDestinationChangedArgs(object sender, IDescriptionMemberEntity descriptionMemberEntity, MapColumnColumnNameChangedArgs args)
		{
			this.mapSourceDestination = (IMapColumn)sender;
			this.descriptionMemberEntity = descriptionMemberEntity;
			this.args = args;
		}
	}
}
