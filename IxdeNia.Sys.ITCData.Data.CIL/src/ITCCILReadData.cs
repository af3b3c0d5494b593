/*
 * Reads and writes a mapped object's members for the CIL provider. GetValue and SetValue turn a
 * member name into a map identifier, look up the matching map entry for the given binding mode,
 * and let that entry read or write the object. SetValues copies reader data into the object
 * through the IITCSetData instance of a DTypeInfoContratCIL decorator, one decorator per map
 * class, and wraps any failure in CILProviderReadDataException.
 */
using System;
using System.Data;
using System.Reflection.Emit;

using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Query;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	public sealed class ITCCILReadData : ITCAbstractProviderReadData
	{
		#region Inherited de ITCAbstractProviderReadData

		public ITCCILReadData(ITCMapClasse in_RootMapClasse)
			: base(in_RootMapClasse)
		{
		}

		public override void SetValue(object in_OM, string in_Name, object value, BindingMapClasseFlags mode)
		{
			String le_identifMap = MapClassUtils.BuildIdentifMap(in_Name);
			IITCMapChamp itemObjet = FindMapItemObjet(le_identifMap, mode);

			// SET Value
			itemObjet.SetValue(in_OM, value);
		}

		public override object GetValue(object in_OM, string in_Name, BindingMapClasseFlags mode)
		{
			String le_identifMap = MapClassUtils.BuildIdentifMap(in_Name);
			IITCMapChamp itemObjet = FindMapItemObjet(le_identifMap, mode);

			// Get Value            
			return itemObjet.GetValue(in_OM);            
		}

		#region SetValues

		/// <summary>
		/// Shared signature of DoSetDatas and DoSetFetchDatas, so SetValues can choose which
		/// IITCSetData method runs without repeating the decorator setup.
		/// </summary>
		delegate void DoSetData(object om, IITCSetData setDataInstance, IDataReader datas);

		private void DoSetDatas(object in_OM, IITCSetData in_SetData, IDataReader in_Datas)
		{
			in_SetData.SetDataReader(in_OM, in_Datas);
		}

		private void DoSetFetchDatas(object in_OM, IITCSetData in_SetData, IDataReader in_Datas)
		{
			in_SetData.SetFetchDataReader(in_OM, in_Datas);
		}

		private void SetValues(object in_OM, ITCMapClasse in_MapClasse, IDataReader in_Datas, DoSetData in_DoSetData)
		{
			// A new decorator is built on every call with only the map class given; its
			// SetDataInstance does the actual column copying.
			DTypeInfoContratCIL la_decorator = new DTypeInfoContratCIL(null, in_MapClasse, null);            
			in_DoSetData(in_OM, la_decorator.SetDataInstance, in_Datas);            
		}

		public override void SetValues(object in_OM, IITCResultDataReader in_ResultData)
		{
			try
			{
				if (in_ResultData.Rupture) // Set plusieurs niveaux de classement (DataReader multiple Couppe 
				{
					ITCMapClasse le_MapClasseToFill = RootMapClasse;

					// Fills the root first, then climbs to the base map class only while the
					// current one overrides it with a cascading select; e.g. root R overrides B
					// with cascade and B is no override: R is filled, then B, then the loop stops.
					// Each level reads its own reader, in_ResultData[level].
					while (le_MapClasseToFill != null)
					{
						SetValues(in_OM, le_MapClasseToFill, in_ResultData[le_MapClasseToFill], DoSetFetchDatas);                        

						// Next MapClasse
						if (le_MapClasseToFill.IsOverride && MapClassUtils.IsCascadeSelect(le_MapClasseToFill.InfosMapClasseOverride.ModeCascade))
						{
							le_MapClasseToFill = le_MapClasseToFill.InfosMapClasseOverride.BaseMapClasse;
						}
						else
						{
							le_MapClasseToFill = null;
						}
					}
				}
				else // Set on niveaux
				{
					// Without a break only the root map class is filled, using the plain
					// SetDataReader rather than the fetch variant.
					SetValues(in_OM, RootMapClasse, in_ResultData[RootMapClasse], DoSetDatas);
				}
			}
			catch (Exception e)
			{
				// Any exception from the indexer or the set-data instance surfaces as this type,
				// with the original kept as inner exception.
				throw new CILProviderReadDataException("Erreur lors de la lecture des données!", e);
			}
		}

		#endregion        

		#endregion        
            
	}
}
