/*
 * Deserializes a mapping definition from inline XML and checks the select query it builds, where
 * each kept mapping becomes "source as [target]", comma-joined into the base query's {0}.
 */
using System.IO;
using System.Xml.Serialization;
using Ox.SqlMapping;
using Xunit;

namespace Ox.Tests.SqlMapping
{
    public class MappingDefinitionTests
    {
        /// <summary>
        /// The expected query leaves out the entry whose OxColumnName is empty and doubles the
        /// bracket in "Na]me", as a bracketed SQL Server name needs.
        /// </summary>
        const string Xml =
            "<MappingDefinition><Mapping>" +
            "<ColumnMapping><OxColumnName>ART.Code</OxColumnName><ColumnName>Sku</ColumnName></ColumnMapping>" +
            "<ColumnMapping><OxColumnName></OxColumnName><ColumnName>Skipped</ColumnName></ColumnMapping>" +
            "<ColumnMapping><OxColumnName>ART.Name</OxColumnName><ColumnName>Na]me</ColumnName></ColumnMapping>" +
            "</Mapping><BaseQueryFormat>SELECT {0} FROM ART</BaseQueryFormat></MappingDefinition>";

        [Fact]
        public void MappingLoadedFromXmlBuildsItsSelectList()
        {
            var map = (MappingDefinition)new XmlSerializer(typeof(MappingDefinition)).Deserialize(new StringReader(Xml));
            Assert.Equal("SELECT ART.Code as [Sku],ART.Name as [Na]]me] FROM ART", map.Query);
        }
    }
}
