/*
 * String-to-object dictionary returned by ITCDataKey.NewDictionary; constructors without a
 * comparer argument install a new ITCDataKeyEqualityComparer, while the others use the comparer
 * that is passed in.
 */
using System.Collections.Generic;

namespace DordeVel.MiroVan
{
    public class ITCDictionary : Dictionary<string, object>
    {
        public ITCDictionary()
            : base(new ITCDataKeyEqualityComparer())
        { }

        /// <summary>
        /// Copies the entries; if two source keys are equal under the comparer, the base
        /// constructor throws ArgumentException.
        /// </summary>
        public ITCDictionary(IDictionary<string, object> dictionary) :
            base(dictionary, new ITCDataKeyEqualityComparer())
        { }

                 public ITCDictionary(IEqualityComparer<string> comparer) :
            base(comparer)
        { }

        public ITCDictionary(int capacity) :
            base(capacity, new ITCDataKeyEqualityComparer())
        { }

        public ITCDictionary(IDictionary<string, object> dictionary,
                             IEqualityComparer<string> comparer) :
            base(dictionary, comparer)
        { }

        public ITCDictionary(int capacity, IEqualityComparer<string> comparer) :
            base(capacity, comparer)
        { }

        /// <summary>
        /// Needed so the serializable base dictionary can be rebuilt on deserialization.
        /// </summary>
        protected ITCDictionary(System.Runtime.Serialization.SerializationInfo info,
                                System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }
    }
}
