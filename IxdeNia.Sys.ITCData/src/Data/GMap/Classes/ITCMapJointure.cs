/*
 * Describes one SQL join of a mapped class and keeps the mapped fields brought in through it. The
 * parent and child tables, join fields and aliases are copied once from an
 * InfosJoinTableAttribute. AddChamp wraps each field in an ITCMapJoin stored by normalized name,
 * and NewJointure turns the description and those fields into an ITCSelectJoin for query building.
 * Disposing frees every wrapper and drops the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
	/// <summary>
	/// informations de jointure
	/// </summary>
	[Serializable]
	[DebuggerDisplay("TableParent={TableParent}; TableEnfant={TableEnfant};Identif={Identif}")]
	public class ITCMapJointure : ITCObject, IITCMapJointure
	{

		readonly TypeSQLJoin jointure;

		readonly ITCMapClasse mapClasseParent = null;
		readonly string tableParent;
		readonly string tableEnfant;
		readonly string champParent;
		readonly string champEnfant;
		readonly string aliasTableParent;
		readonly string aliasTableEnfant;

		#region Prop

		public ITCMapClasse MapClasseParent
		{
			get
			{
				return this.mapClasseParent;
			}
		}


		public TypeSQLJoin Jointure
		{
			get
			{
				return this.jointure;
			}
		}


		public string TableParent
		{
			get
			{
				return this.tableParent;
			}

		}

		public string TableEnfant
		{
			get
			{
				return this.tableEnfant;
			}
		}

		public string ChampParent
		{
			get
			{
				return this.champParent;
			}
		}

		public string ChampEnfant
		{
			get
			{
				return this.champEnfant;
			}
		}

		public string AliasTableParent
		{
			get
			{
				return this.aliasTableParent;
			}
		}

		public string AliasTableEnfant
		{
			get
			{
				return this.aliasTableEnfant;
			}
		}

		public string Identif
		{
			get
			{
				// Same key as the static IdentifInfosJointure built from the attribute, so a
				// jointure can be matched to the attribute it came from.
				return IdentifInfosJointure(this.AliasTableEnfant, this.TableEnfant, this.AliasTableParent, this.TableParent);
			}
		}

		#endregion


		/// <summary>
		/// Keys are MapClassUtils.BuildIdentifMap of the field name and values are ITCMapJoin. The
		/// indexer and AddChamp use the same key function, and a missing key makes the indexer
		/// return null.
		/// </summary>
		Hashtable joinsMapObjet = new Hashtable(10);


		public IITCMapChamp this[string NomField]
		{
			get
			{
				return (IITCMapChamp)joinsMapObjet[MapClassUtils.BuildIdentifMap(NomField)];
			}
		}
		#region Constructor et dispose

		internal ITCMapJointure(ITCMapClasse MapClasseParent, InfosJoinTableAttribute InfosJointure)
		{

			this.jointure = InfosJointure.Jointure;
			this.mapClasseParent = MapClasseParent;
			this.tableParent = InfosJointure.ParentTable;
			this.tableEnfant = InfosJointure.EnfantTable;

			this.champParent = InfosJointure.Parent_Champ;
			this.champEnfant = InfosJointure.Enfant_Champ;

			this.aliasTableParent = InfosJointure.AliasTableParent;
			this.aliasTableEnfant = InfosJointure.AliasTableEnfant;

		}

		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			foreach (object mapChamp in this)
			{
				ClassUtils.FreeObject(mapChamp);
			}
			// After dispose the table is null, so enumerating or indexing the jointure then throws
			// NullReferenceException.
			this.joinsMapObjet = null;
		}

		#endregion

		static public string IdentifInfosJointure(InfosJoinTableAttribute InfosJointure)
		{
			return IdentifInfosJointure(InfosJointure.AliasTableEnfant, InfosJointure.EnfantTable, InfosJointure.AliasTableParent, InfosJointure.ParentTable);

		}

		static public string IdentifInfosJointure(string AliasTableEnfant, string TableEnfant, string AliasTableParent, string TableParent)
		{
			// The child part comes first, then the parent: child Commande alias C and parent
			// Client alias CL give "Commande.C:Client.CL" before STRUtils.TrimUpperCase is
			// applied.
			return STRUtils.TrimUpperCase(TableEnfant + "." + AliasTableEnfant + ":" + TableParent + "." + AliasTableParent);
		}

		#region IEnumerable Membres


		public IEnumerator GetEnumerator()
		{
			foreach (DictionaryEntry v in this.joinsMapObjet)
			{
				yield return v.Value;
			}
		}

		IEnumerator<IITCMapChamp> IEnumerable<IITCMapChamp>.GetEnumerator()
		{
			foreach (DictionaryEntry v in this.joinsMapObjet)
			{
				yield return (IITCMapChamp)(v.Value);
			}
		}
		#endregion


		internal ITCSelectJoin NewJointure()
		{
			// The constructor takes the child field before the parent field. Join fields are then
			// added in Hashtable order, which is not insertion order.
			ITCSelectJoin j = new ITCSelectJoin(this.TableParent, this.TableEnfant, this.Jointure, this.ChampEnfant, this.ChampParent);
			j.AliasTableEnfant = this.AliasTableEnfant;
			j.AliasTableParent = this.AliasTableParent;
			foreach (IITCMapChamp c in this)
			{
				j.AddJoinChamp(c.SqlFieldName, c.Name);
			}
			return j;
		}

		/// <summary>
		/// Ajoute un champ a la jointure 
		/// </summary>
		/// <param name="mapJoinObject"></param>
		internal ITCMapJoin AddChamp(IITCMapChamp mapJoinObject)
		{
			ITCMapJoin nouvmapJoin = new ITCMapJoin(this, mapJoinObject);
			// This is indexer assignment, not Add, so a second field with the same key replaces
			// the earlier wrapper instead of throwing.
			this.joinsMapObjet[MapClassUtils.BuildIdentifMap(mapJoinObject.Name)] = nouvmapJoin;
			return nouvmapJoin;
		}

	}
}
