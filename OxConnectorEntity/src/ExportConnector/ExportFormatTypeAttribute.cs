/*
 * Declares an export format on a class; a class may carry several, and subclasses do not inherit
 * them. ExportFormatType reads Name, Caption, Description and FilterFile from it.
 */
using System;

using Ox.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using OxConnectorEntity.Helpers;

using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.AOP;

namespace OxConnectorEntity.ExportConnector
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public sealed class ExportFormatTypeAttribute : OxBaseAttribute
    {       
      
        private string name;       
        private string description;
        private string caption;        
        private string filterFile;


        public string FilterFile
        {
            get { return this.filterFile; }
            set { this.filterFile = value; }
        }

        public string Name
        {
            get {
                return this.name; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// If Caption is left null, the format's caption falls back to Name.
        /// </summary>
        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        /// <summary>
        /// Name is required and fixed. The file filter defaults from it, so "csv" gives "*.csv",
        /// and it may be replaced through FilterFile.
        /// </summary>
        public ExportFormatTypeAttribute(string name)
        {
            if (STRUtils.IsNullOrEmpty(name))
            {
                throw new OxArgumentNullException("name not defined");
            }
            this.name = name;
          
            this.filterFile = "*."+name;           
        }
    }
}
