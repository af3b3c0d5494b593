/*
 * Describes one export format built from an ExportFormatTypeAttribute. Identity is the name
 * compared without case: Equals, GetHashCode and CompareTo all upper-case the names first, so
 * "csv" and "CSV" are equal, hash alike and compare as 0. The caption comes from the attribute,
 * falling back to the name, or from an ISRProviderExportFormatType when that constructor is used.
 */
using System;
using OxConnectorEntity.Helpers;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;

namespace OxConnectorEntity.ExportConnector
{
    internal sealed class ExportFormatType : OxObject, IExportFormatType, IComparable, IComparable<IExportFormatType>
    {
        private static System.Type contractExportFormatType = typeof(IExportFormatType);

        /// <summary>
        /// Used by CompareTo. A null or foreign object throws here; Equals returns false for these
        /// instead.
        /// </summary>
        private static IExportFormatType InnerCast(object obj)
        {
            if (obj == null)
            {
                throw new OxArgumentNullException("obj");
            }
            IExportFormatType ret = obj as IExportFormatType;
            if (ret != null)
            {
                return ret;
            }
            else
            {
                throw new OxInvalidCastException("obj ("+obj.GetType().FullName+") not implemented : " + contractExportFormatType.FullName);
            }
        }

        private string name;
        private string description;
        private string caption;
        private bool isDefault;
        private string filterFile;

        public string FilterFile
        {
            get { return this.filterFile; }
        }

        #region IExportFormatType Members

        public string Name
        {
            get { return this.name; }
        }

        public string Description
        {
            get { return this.description; }
        }
        
        public string Caption
        {
            get {return this.caption;}
        }

        public bool IsDefault
        {
            get { return this.isDefault; }
            // Only this assembly can mark a format as the default.
            internal set { this.isDefault = value; }
        }

        #endregion

        /// <summary>
        /// Returns the caption rather than the name.
        /// </summary>
        public override string ToString()
        {
            return this.caption;
        }

        public override int GetHashCode()
        {
            return this.name.ToUpper().GetHashCode();
        }

        public override bool Equals(object obj)
        {            
            IExportFormatType exportType = obj as IExportFormatType;
            if (exportType == null)
            {
                return false;
            }
            // Any IExportFormatType counts, not only this class, as long as the names match
            // ignoring case.
            return this.name.ToUpper().Equals(exportType.Name.ToUpper());
          
        }

        #region IComparable Members

        /// <summary>
        /// Casts through InnerCast, then compares as the generic overload does. For example, "csv"
        /// against "XML" compares "CSV" with "XML" and gives a negative result.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {            
            IExportFormatType exportType = InnerCast(obj);           
            return ((IComparable<IExportFormatType>)this).CompareTo(exportType);       
        }

        #endregion

        #region IComparable<IExportFormatType> Members

        int IComparable<IExportFormatType>.CompareTo(IExportFormatType other)
        {
            return this.name.ToUpper().CompareTo(other.Name.ToUpper());
        }

        #endregion

        #region constructor
        internal ExportFormatType(ExportFormatTypeAttribute attribute,ISRProviderExportFormatType srProviderExportFormatType)
            :this(attribute)
        {
            // Runs after the attribute-based constructor and replaces the caption it set with the
            // provider's caption.
            this.caption = srProviderExportFormatType.GetCaption(null, this);
        }

        internal ExportFormatType(ExportFormatTypeAttribute attribute)
        {
            this.name = attribute.Name;
            // Without an attribute caption, the name is shown; for example, Name "csv" gives the
            // caption "csv".
            this.caption = attribute.Caption==null?attribute.Name:attribute.Caption;
            this.description = attribute.Description;
            this.filterFile = attribute.FilterFile;
        }
        #endregion constructor
    }
}
