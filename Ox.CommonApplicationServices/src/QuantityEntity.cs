/*
 * A quantity with an optional integer value and an optional Append flag, written to XML as
 * "Quantity". Both start as null, so an unset value can be told apart from zero or false, and
 * ProductEntity.Merge fills in only the parts that are still null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Ox.Sys;

namespace Ox.CommonApplicationServices
{
    [Serializable()]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [XmlRoot( "Quantity" )]
    public sealed class QuantityEntity : OxObject, Contracts.IQuantityEntity
    {
        private bool? append = null;
        private int? value = null;

        public int? Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public bool? Append
        {
            get
            {
                return append;
            }
            set
            {
                append = value;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates quantities, for example the
        /// ProductEntity constructor.
        /// </summary>
        internal QuantityEntity()
            : base()
        {
        }
    }
}
