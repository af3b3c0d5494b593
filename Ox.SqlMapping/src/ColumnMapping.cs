/*
 * Pairs a column expression with the alias it is selected under.
 */
using System;

namespace Ox.SqlMapping
{
    [Serializable]
    public class ColumnMapping
    {
        public string OxColumnName { get; set; }
        public string ColumnName { get; set; }
    }
}
