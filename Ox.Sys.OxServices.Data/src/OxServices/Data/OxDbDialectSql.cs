/*
 * Holds two format patterns, one for table names in FROM clauses and one for column names, and
 * applies them to names; both default to "{0}". Clone goes through the virtual NewDbDialectSql so
 * that subclasses can return copies of their own type.
 */
namespace Ox.Sys.OxServices.Data
{
    using System;

    using IxdeNia.Sys.Utils;

    [Serializable]
    public class OxDbDialectSql : OxObject, IOxDbDialectSql, ICloneable
    {
        public const string Const_PatternFormatFromTo = "{0}";
        public const string Const_PatternFormatColumnName = "{0}";

        private string patternFormatFromTo;
        private string patternFormatColumName;

        public string PatternFormatColumName
        {
            get
            {
                return patternFormatColumName;
            }
        }
        public virtual string PatternFormatFromTo
        {
            get
            {
                return patternFormatFromTo;
            }
        }

        /// <summary>
        /// A null or empty pattern returns the name unchanged; otherwise the name is passed to the
        /// pattern's Format extension.
        /// </summary>
        public string FormatColumnName(string columName)
        {
            if (this.patternFormatColumName.IsNullOrEmpty())
            {
                return columName;
            }
            return this.patternFormatColumName.Format(columName);
        }
        /// <summary>
        /// Reads the field rather than the virtual PatternFormatFromTo property, so overriding only
        /// that property doesn't change the result.
        /// </summary>
        public virtual string FormatFromTo(string tableName)
        {
            if (this.patternFormatFromTo.IsNullOrEmpty())
            {
                return tableName;
            }
            return this.patternFormatFromTo.Format(tableName);
        }

        protected OxDbDialectSql(string patternFormatFromTo, string patternFormatColumName)
        {
            this.patternFormatFromTo = patternFormatFromTo;
            this.patternFormatColumName = patternFormatColumName;            
        }
        public OxDbDialectSql() : this(Const_PatternFormatFromTo, Const_PatternFormatColumnName)
        {
        }
        public object Clone()
        {
            return NewDbDialectSql();
        }
        public virtual IOxDbDialectSql NewDbDialectSql()
        {
            return new OxDbDialectSql(patternFormatFromTo, patternFormatColumName);
        }
    }
}
