/*
 * Event data carrying a capacity that is fixed at construction, unchecked for sign, and creatable
 * only inside this assembly because the constructor is internal.
 */
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{    
    public sealed class NewSourceDestinationDataCILArgs : ITCEventArgs
    {        
        private int _Capacity;

        public int Capacity
        {
            get 
            { 
                return _Capacity; 
            }
        }                

        internal NewSourceDestinationDataCILArgs(int in_Capacity)
        {            
            _Capacity = in_Capacity;
        }
    }
}
