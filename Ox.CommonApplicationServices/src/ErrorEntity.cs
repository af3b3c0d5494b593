/*
 * Holds an error message and the integer IDs of its sources, serialized to XML as an Error root
 * with a SourceIDArray of SourceID items. The IDs sit in a private list that is never handed out:
 * reads return a new array, and writes replace the whole content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("Error")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class ErrorEntity : ValnetiaEntity, IErrorEntity
    {
        List<int> _SourceIDList;

        #region Constructor

        public ErrorEntity()
        {
            _SourceIDList = new List<int>();
        }

        #endregion

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
        }

        #region Properties

        public string Message
        {
            get;
            set;
        }

        [XmlArray("SourceIDArray")]
        [XmlArrayItem("SourceID", Type = typeof(int))]
        public int[] SourceIDList
        {
            // ToArray builds a new array on each read, so editing the returned array leaves the
            // entity unchanged.
            get { return _SourceIDList.ToArray(); }
            set
            {
                // The list is cleared before AddRange, so a null value throws only after the old
                // IDs are gone, which leaves the list empty.
                _SourceIDList.Clear();
                _SourceIDList.AddRange(value);
            }
        }

        int[] IErrorEntity.SourceIDList
        {
            get { return this.SourceIDList; }
        }
        #endregion
    }
}
