using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices
{
    /// <summary>
    /// Results of a call made for a list of items, one a item.
    /// </summary>
    [Serializable]
    [XmlRoot("SummaryResultList")]
    public class SummaryResultList<T> : List<T>, ISummaryResultList<T>
    {
        public SummaryResultList()
        {
        }

        public SummaryResultList(IEnumerable<T> collection)
            : base(collection)
        {
        }
    }

    /// <summary>
    /// Result of a call made for a list of items: the overall status, and the list of the items'
    /// own results as data.
    /// </summary>
    [Serializable]
    [XmlRoot("DataResultService")]
    public class SummaryListResultService<T> : DataResultService<ISummaryResultList<T>>, ISummaryListResultService<T>
    {
        /// <summary>
        /// Starts with an empty list, so the list type is known when it is read from XML.
        /// </summary>
        public SummaryListResultService()
            : base(new SummaryResultList<T>())
        {
        }

        protected SummaryListResultService(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public T[] ToArray()
        {
            return this.Data == null ? new T[0] : new List<T>(this.Data).ToArray();
        }

        /// <summary>
        /// Copy of the result whose items are typed on <typeparamref name="IT"/>; the source is
        /// disposed when <paramref name="disposeSource"/> is true.
        /// </summary>
        public static ISummaryListResultService<IT> CopyAndCast<TItem, IT>(ISummaryListResultService<TItem> source, bool disposeSource) where TItem : IT
        {
            SummaryListResultService<IT> result = new SummaryListResultService<IT>();
            result.SetResult(source);
            foreach (TItem item in source.ToArray())
            {
                result.Data.Add(item);
            }
            if (disposeSource)
            {
                source.Dispose();
            }
            return result;
        }
    }
}
