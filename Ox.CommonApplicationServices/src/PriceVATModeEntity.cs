/*
 * A price value paired with a flag that says whether VAT is already included, written to XML as
 * "PriceVAT". Value is nullable so that an unset price stays distinct from zero, and VATIncluded
 * defaults to false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using IxdeNia.Sys.Utils;

using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable()]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [XmlRoot( "PriceVAT" )]
    public sealed class PriceVATModeEntity : OxObject, IPriceVATModeEntity
    {
        private bool vATIncluded = false;
        private double? value = null;

        public double? Value
        {
            get { return value; }
            set
            {
                this.value = value;
            }
        }

        public bool VATIncluded
        {
            get { return vATIncluded; }
            set { vATIncluded = value; }
        }

        /// <summary>
        /// Internal, so instances can only be created inside this assembly.
        /// </summary>
        internal PriceVATModeEntity()
            : base()
        {
        }
    }
}
