/*
 * Attribute that tags a class with a schema name, which is required and fixed at construction,
 * plus an optional description that can be set as a named argument. It can be applied once per
 * class and is not inherited by subclasses.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente un attribut déterminant le nom du jeu d'entité
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class OxDbSchemaNameAttribute
        : OxBaseAttribute
    {
        #region private string name

        private string name;
        #endregion //private string name

        #region private string description

        private string description;
        #endregion //private string description

        #region public string Name

        public string Name
        {
            get { return name; }
        }
        #endregion //public string Name

        #region public string Description

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        #endregion //public string Description

        #region public OxDbSchemaNameAttribute(string name)

        public OxDbSchemaNameAttribute(string name)
            : base()
        {
            // A null or empty name is rejected with OxArgumentNullException, so Name is never
            // empty on a constructed attribute.
            if (STRUtils.IsNullOrEmpty(name))
            {
                throw new OxArgumentNullException("name");
            }

            this.name = name;
        }
        #endregion //public OxDbSchemaNameAttribute(string name)
    }
}
