/*
 * ToDataTable turns a JSON array into one row per object. Nested objects within the given depth
 * become columns named by joining the parent and child keys, so "dim" and "w" give "dimw". At
 * depth 0 the nested object stays in its own column as JSON text.
 */
using Newtonsoft.Json.Linq;
using Ox.JsonSerializer;
using Xunit;

namespace Ox.Tests.JsonSerializer
{
    public class JsonToDataTableTests
    {
        [Fact]
        public void JsonArrayBecomesRowsWithFlattenedNestedColumns()
        {
            var table = JArray.Parse("[{\"id\":1,\"name\":\"a\",\"dim\":{\"w\":2}},{\"id\":2,\"name\":\"b\",\"dim\":{\"w\":3}}]").ToDataTable(1);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("b", table.Rows[1]["name"]);
            // The cell's numeric type is not fixed, so it is converted to Int64 before comparing.
            Assert.Equal(3L, System.Convert.ToInt64(table.Rows[1]["dimw"]));
        }

        [Fact]
        public void NestedValuesPastTheDepthStayAsJsonText()
        {
            var table = JArray.Parse("[{\"id\":1,\"dim\":{\"w\":2}}]").ToDataTable(0);
            Assert.Contains("\"w\"", (string)table.Rows[0]["dim"]);
        }
    }
}
