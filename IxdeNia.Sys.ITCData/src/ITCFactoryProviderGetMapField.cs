/*
 * Builds the list of mapped fields active for a binding and answers lookups on it by position or
 * by name through STRUtils.IdemTEXT. The factory only constructs providers. Each provider copies
 * the mapping's field array once, so changes to that array after construction are not seen.
 * Ordinals are positions in that copied list.
 */
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCData
{
    public sealed class ITCFactoryProviderGetMapField : ITCObject, IITCFactoryProviderGetMapField
    {

        public IITCProviderGetMapField NewProvider(  IITCMapClasse map, BindingMapClasseFlags binding)
        {
            return new ITCProviderGetMapField(map, binding);

        }

    }


	public class ITCProviderGetMapField :  ITCObject ,  IITCProviderGetMapField
	{

		private IITCMapClasse  mapClass;
		private BindingMapClasseFlags  bingding;
        private System.Collections.Generic.List<IITCMapChamp> fields;

		#region Constructor
		/// <param name="mapClass"></param>
		/// <param name="bingding"></param>
		public ITCProviderGetMapField(IITCMapClasse  mapClass, BindingMapClasseFlags  bingding)
		{
			this.mapClass = mapClass;
			this.bingding = bingding;
            // Copies the returned array into a new list; a null mapClass throws here.
            fields = new System.Collections.Generic.List<IITCMapChamp>(this.mapClass.GetMapFieldArray(this.bingding));
		}
		#endregion





		#region Implement IITCProviderGetMapField Member
		/// <summary>
		/// Each call returns a new array copied from the list.
		/// </summary>
		public IITCMapChamp[] Fields	{get	{	return this.fields.ToArray();}}

		public IITCMapClasse MapClass {	get {return this.mapClass;}	}

		public BindingMapClasseFlags Bingding { get { return this.bingding; } }


        public IITCMapChamp GetMapFieldByIdx(int idx)
        {

            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the list.
            return fields[idx];
        }


        private sealed class PredicateFindFieldName :  ITCCollection.ITCGeneric.ITCAbstractPredicate<IITCMapChamp , string>
        {

            public PredicateFindFieldName(string value , System.Collections.Generic.IEnumerable<IITCMapChamp> values )
                :base (value,  values)
                
            {


            }

            protected override bool FctPredicate(IITCMapChamp val)
            {
                // Counts every field tested, and Idx subtracts one. If fields are tested in list
                // order and the third one matches, idx is 3 and Idx returns 2, the matched
                // position.
                idx++;
                return STRUtils.IdemTEXT(val.Name, this.Value);
            }


            int idx = 0;


            public int Idx
            {
                get 
                {
                    return idx -1;
                }
            }
        }

		public IITCMapChamp GetMapFieldByName(string name)
		{


            using ( PredicateFindFieldName _dof = new PredicateFindFieldName( name, fields))
            {
                return  _dof.Find();
            }
		}






		public int  GetOrdinal( string name)
		{

            using (PredicateFindFieldName _dof = new PredicateFindFieldName(name, fields))
            {
                // Returns -1 when no field matches. A new predicate is created on each call, so
                // the counter always starts at zero.
                return _dof.Find() != null ? _dof.Idx : -1;
            }

		}


		#endregion

		#region Implement IITCSyncClasse Member

		private object  syncRoot = null;

		public object SyncRoot
		{
			get
			{
				if (syncRoot == null)
				{
					// CompareExchange keeps the first object stored when threads race, so every
					// caller gets the same lock object.
					System.Threading.Interlocked.CompareExchange(ref syncRoot, new object(), null);
				}
				return syncRoot;
			}


		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}


		#endregion

		#region Implement ICollection Member
		public int Count
		{
			get
			{
                return fields.Count;
			}
		}

		#endregion
	}





}
