/*
 * Base for row sources. It holds the sequence of rows to enumerate, and each subclass's SetData
 * casts one row to its own record type and passes it to the matching IITCSetData method.
 */
using System.Collections;
using IxdeNia.Sys.ITCData.Data.Classes;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal abstract class ReaderFluxData : ITCObject
    {
        private IEnumerable _InstanceOfIEnumerable;

        public IEnumerable InstanceOfIEnumerable
        {
            get { return _InstanceOfIEnumerable; }
        }

        public abstract void SetData(IITCSetData in_SetData, object in_InstanceMetier, object in_Row);

        protected internal ReaderFluxData(IEnumerable in_InstanceOfIEnumerable)
        {
            _InstanceOfIEnumerable = in_InstanceOfIEnumerable;
        }
    }
}
