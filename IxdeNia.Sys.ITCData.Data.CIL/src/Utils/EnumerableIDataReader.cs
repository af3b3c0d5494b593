/*
 * Wraps an IDataReader as a non-generic IEnumerable so a foreach can walk its rows. Each MoveNext
 * calls Read, and Current returns the reader itself, positioned on the current record, not a copy
 * of the row.
 */
using System.Collections;
using System.Data;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal sealed class EnumerableIDataReader : IEnumerable
    {
        private IDataReader _FluxData;

        public EnumerableIDataReader(IDataReader in_FluxData)
        {
            _FluxData = in_FluxData;
        }

        /// <summary>
        /// Every enumerator shares the one forward-only reader, so a second enumeration carries on
        /// from where the reader stands instead of starting over.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new IDataReaderEnumerator(_FluxData);
        }

        private class IDataReaderEnumerator : IEnumerator
        {
            private IDataReader _FluxData;
            private bool _End;

            public IDataReaderEnumerator(IDataReader in_FluxData)
            {
                _FluxData = in_FluxData;
            }
            #region IEnumerator Members
            public object Current
            {
                // Each iteration yields the same reader object, so what is read through Current is
                // valid only until the next MoveNext.
                get { return _FluxData; }
            }

            public bool MoveNext()
            {
                _End = !_FluxData.Read();
                return !_End;
            }

            public void Reset()
            {
            }    
            #endregion
        }
    }
}
