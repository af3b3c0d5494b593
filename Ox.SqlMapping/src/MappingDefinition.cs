/*
 * Builds query text from the column pairs: each pair with a column expression becomes "expression
 * as [alias]". These are joined by commas, and the list is substituted for {0} in the base format
 * string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Ox.SqlMapping
{
    [Serializable]
    public class MappingDefinition
    {
        public List<ColumnMapping> Mapping { get; set; }

        public string BaseQueryFormat { get; set; }

        [XmlIgnore]
        public string Query
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach(ColumnMapping cm in Mapping)
                {
                    if(!string.IsNullOrEmpty(cm.OxColumnName))
                    {
                        // Doubling each ] keeps an alias such as a]b inside its brackets, giving
                        // [a]]b].
                        string alias = cm.ColumnName == null ? null : cm.ColumnName.Replace("]", "]]");
                        sb.AppendFormat("{0} as [{1}],", cm.OxColumnName, alias);
                    }
                }

                if(sb.Length > 0)
                {
                    // Drops the trailing comma; with no usable pairs, {0} receives an empty
                    // string.
                    sb.Remove(sb.Length - 1, 1);
                }
                return string.Format(BaseQueryFormat, sb.ToString());
            }
        }
    }
}
