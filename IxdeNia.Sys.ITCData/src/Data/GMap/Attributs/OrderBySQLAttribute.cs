using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
	/// <summary>
	/// L'attribut permet de spécifier un ordre d'itération pour les classes GMap
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=true,Inherited=true)]
    public sealed class OrderBySQLAttribute : ITCBaseAttribute
	{
		private string name;
		private string fields;
		private TypeOrderBy orderByType;
		private System.Type typeOfData;


		public System.Type TypeOfData
		{
			get
			{
				return this.typeOfData;
			}
		}
		

		/// <summary>
		/// Le nom des champs doit correspondre aux résultat du SP à appeler
		/// </summary>
		public string Fields
		{
			get
			{
				return this.fields;
			}
			set
			{
				this.fields = value;
			}
		}

		/// <summary>
		/// Ordonnancement défaut
		/// </summary>
		public TypeOrderBy OrderByType
		{
			get
			{
				return this.orderByType;
			}
			set
			{
				this.orderByType = value;
			}
		}




		/// <summary>
		/// Required at construction together with the data type; Fields and OrderByType are set
		/// through named arguments.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
		}

		/// <param name="name"></param>
		/// <param name="typeOfData"></param>
        public OrderBySQLAttribute(string name, System.Type typeOfData)
		{
			if (typeOfData == null)
			{
                throw new ITCArgNullException("typeOfData");
			}
            if (STRUtils.IsNullOrEmpty(name))
            {
                throw new ITCArgNullException("name");
            }
			this.name = name;
			// Defaut is used unless the attribute sets OrderByType.
			this.orderByType = TypeOrderBy.Defaut;
			this.typeOfData = typeOfData;
			
		}
	}
}
