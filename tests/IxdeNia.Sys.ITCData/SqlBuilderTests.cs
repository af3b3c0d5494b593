/*
 * Checks the SQL text and parameters that the mapping layer builds for TestProduct without running
 * any command: the map read from the class, a select with criteria, insert, update and delete,
 * each criterion type, joins, column comparisons, and criteria sent through binary serialization.
 * Tests that need commands build them with a manager from NewManager, used only to build commands
 * and parameters. Most expected texts are upper-cased before comparing, so the assertions do not
 * depend on the case the builders write. The constructor runs SysTestContext.Init, so
 * configuration and the class registry are ready before any class is mapped.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Builder;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Xunit;

namespace Ox.Tests.ITCData
{
    /// <summary>
    /// The SQL that the ORM writes for a mapped class (GMap) through the project's own builders,
    /// on the tests' driver (no database is reached).
    /// </summary>
    public class SqlBuilderTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so Init is called before every test; it does
        /// its setup only the first time in the process.
        /// </summary>
        public SqlBuilderTests() { Ox.Tests.Sys.SysTestContext.Init(); }

        /// <summary>
        /// Each call makes a new manager, and callers dispose it with using; it is internal so
        /// other test classes can reuse it.
        /// </summary>
        internal static ITCManagerDriver NewManager()
        {
            return new ITCManagerDriver("OxTests.SqlClient", "Data Source=127.0.0.1,1;Initial Catalog=OxTests;User ID=sa;Password=x");
        }

        /// <summary>
        /// Builds the parameters a criterion adds for map with a short-lived manager, which is
        /// disposed once the array has been returned.
        /// </summary>
        private static IDbDataParameter[] Parametres(ITCMapClasse map, IITCCritere critere)
        {
            using (var manager = NewManager())
                return critere.Get_DBParametres(map, manager);
        }

        [Fact]
        public void MapClasse_ReadsTheTableColumnsKeyAndNamedOrder()
        {
            ITCMapClasse map = MapClassUtils.MapClasse(typeof(TestProduct));

            Assert.Equal("Products", map.TableName);
            // Column names are upper-cased and sorted before comparing, so neither the case the
            // mapping writes nor the order of the fields matters.
            Assert.Equal(new[] { "ID", "NAME", "PRICE" }, map.MapFields.Select(f => f.SqlFieldName.ToUpperInvariant()).OrderBy(n => n));
            Assert.True(map.FindMapObject("Id").PrimaryKey);
            Assert.Equal(DbType.Decimal, map.FindMapObject("Price").DataType);
            // ByName is a named order of TestProduct; the test only requires that its ORDER BY
            // text contain the table-qualified Name column followed by DESC.
            Assert.Contains("PRODUCTS.NAME DESC", map.OrderByMaps["ByName"].SQLOrderBy().OrderByText.ToUpperInvariant());
        }

        [Fact]
        public void Select_WithCriteria_PutsTheirWhereAndTheirValuesAsParameters()
        {
            ITCMapClasse map = MapClassUtils.MapClasse(typeof(TestProduct));
            using (var manager = NewManager())
            {
                var select = ITCMapClasse.Build_SelectListe(map, manager);
                // Two criteria joined with AND; each adds one parameter, so the select ends up
                // with exactly two.
                IITCCritere critere = new ITCAndExpression(new ITCEqualExpression("Name", "Chair"), new ITCGreaterOrEqualExpression("Price", 10m));
                // The parameters go onto the command and the WHERE text into UserWhere as separate
                // steps; the placeholder names in the text must match the parameter names, which
                // the test checks further down.
                select.AddParametres(critere.Get_DBParametres(map, manager));
                select.UserWhere = critere.Where();

                string sql = select.CommandText.ToUpperInvariant();
                IDbDataParameter[] prms = select.Parametres.ArrayParametre();

                Assert.StartsWith("SELECT ", sql);
                Assert.Contains(" FROM PRODUCTS ", sql);
                Assert.Contains("PRODUCTS.NAME = @", sql);
                Assert.Contains("PRODUCTS.PRICE >= @", sql);
                Assert.Equal(2, prms.Length);
                // The equality parameter is picked by its name prefix, and the other one must then
                // be the price; Single fails if the prefix matches both parameters or neither.
                IDbDataParameter name = prms.Single(p => p.ParameterName.ToUpperInvariant().StartsWith("@ITCEQUAL"));
                Assert.Equal("Chair", name.Value);
                Assert.Equal(DbType.String, name.DbType);
                Assert.Contains(name.ParameterName.ToUpperInvariant(), sql);
                Assert.Equal(10m, prms.Single(p => p != name).Value);
            }
        }

        [Fact]
        public void InsertUpdateDelete_NameEveryColumnAndTheKeyAsParameters()
        {
            ITCMapClasse map = MapClassUtils.MapClasse(typeof(TestProduct));
            using (var manager = NewManager())
            {
                var insert = ITCMapClasse.Build_InsertCommande(map, manager);
                Assert.StartsWith("INSERT INTO PRODUCTS (", insert.CommandText.ToUpperInvariant());
                // Insert gets one parameter per mapped column, the ID key included, compared here
                // upper-cased and sorted.
                Assert.Equal(new[] { "@ID", "@NAME", "@PRICE" }, insert.Parametres.ArrayParametre().Select(p => p.ParameterName.ToUpperInvariant()).OrderBy(n => n));

                string update = ITCMapClasse.Build_Update(map, manager).CommandText.ToUpperInvariant();
                Assert.StartsWith("UPDATE ", update);
                Assert.Contains("NAME = @NAME", update);
                // Update and delete both find the row through the key parameter, inside a
                // parenthesized WHERE on the table-qualified ID.
                Assert.Contains("WHERE (PRODUCTS.ID = @ID)", update);

                string delete = ITCMapClasse.Build_DeleteCommande(map, manager).CommandText.ToUpperInvariant();
                Assert.StartsWith("DELETE ", delete);
                Assert.Contains("FROM PRODUCTS WHERE (PRODUCTS.ID = @ID)", delete);
            }
        }

        [Fact]
        public void Criteria_WriteTheirOperatorAndLikePatternBetweenAndNull()
        {
            ITCMapClasse map = MapClassUtils.MapClasse(typeof(TestProduct));

            // These criteria take the mapped type and look the field up in its map when they are
            // built, so an unknown field name throws MapChampExpressionException from the
            // constructor.
            var diff = new ITCDiffExpression(typeof(TestProduct), "Name", "Chair");
            var lessOrEqual = new ITCLessOrEqualExpression(typeof(TestProduct), "Price", 5m);
            var like = new ITCLikeExpression(typeof(TestProduct), "Name", "Cha", ITCMatchMode.Start);
            var between = new ITCBetweenExpression(typeof(TestProduct), "Price", 1m, 9m);

            Assert.Equal("Chair", Parametres(map, diff).Single().Value);
            Assert.Contains("Products.Name <> @", diff.Where());
            Assert.Equal(5m, Parametres(map, lessOrEqual).Single().Value);
            Assert.Contains("Products.Price <= @", lessOrEqual.Where());
            // ITCMatchMode.Start puts the wildcard after the value inside the parameter, turning
            // "Cha" into "Cha%"; the SQL text only holds the placeholder.
            Assert.Equal("Cha%", Parametres(map, like).Single().Value);
            // Where may write the keyword in lower case, so it is normalized before the check.
            Assert.Contains("Products.Name LIKE @", like.Where().Replace("like", "LIKE"));
            // Between adds two parameters, the low bound then the high bound.
            Assert.Equal(new object[] { 1m, 9m }, Parametres(map, between).Select(p => p.Value));
            Assert.Contains("BETWEEN", between.Where().ToUpperInvariant());
            // The null criterion adds no parameter; built with a type it writes the
            // table-qualified column and IS NULL straight into the text.
            Assert.Empty(Parametres(map, new ITCNullExpression("Name")));
            Assert.Equal("Products.Name IS NULL", new ITCNullExpression(typeof(TestProduct), "Name").Where());
            Assert.Throws<MapChampExpressionException>(() => new ITCEqualExpression(typeof(TestProduct), "NoSuchField", 1));
        }

        [Fact]
        public void Joins_AreEqualOnlyWithTheSameJoinText_AndNameTheirParentTable()
        {
            // Equals compares the join text: two identical AddJointure calls give equal joins,
            // while a join to another table or a plain string does not.
            var select = new ITCSelectRequete("Orders");
            ITCSelectJoin lines = select.AddJointure("Orders", "Lines", TypeSQLJoin.sj_Inner, "OrderId", "Id");
            ITCSelectJoin sameLines = select.AddJointure("Orders", "Lines", TypeSQLJoin.sj_Inner, "OrderId", "Id");
            ITCSelectJoin users = select.AddJointure("Orders", "Users", TypeSQLJoin.sj_Left, "Id", "UserId");

            Assert.True(lines.Equals(sameLines));
            Assert.False(lines.Equals(users));
            Assert.False(lines.Equals("Orders"));
            // JoinTableParent gives the parent table upper-cased; once AliasTableParent is set it
            // gives the alias instead, also upper-cased.
            Assert.Equal("ORDERS", lines.JoinTableParent);
            lines.AliasTableParent = "o";
            Assert.Equal("O", lines.JoinTableParent);
        }

        [Fact]
        public void CompareColumn_TakesTheStrictGreaterCondition()
        {
            // The builder takes the condition, the table and two of its columns, and writes both
            // columns table-qualified and upper-cased on either side of the operator.
            var compare = new ITCCompareColumnExpressionBuilder(SQLCondition.GREATER, "Products", "Price", "Cost");
            Assert.Equal("PRODUCTS.PRICE > PRODUCTS.COST", compare.Where());
            // Setting LESS and then GREATER checks that the property keeps the value set last.
            compare.Condition = SQLCondition.LESS;
            compare.Condition = SQLCondition.GREATER;
            Assert.Equal(SQLCondition.GREATER, compare.Condition);
        }

        [Fact]
        public void Criterion_SentAcrossSerialization_KeepsItsFieldAndValue()
        {
            var critere = new ITCEqualExpression(typeof(TestProduct), "Name", "Chair");
            var formatter = new BinaryFormatter();
            ITCEqualExpression copy;
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, critere);
                stream.Position = 0;
                copy = (ITCEqualExpression)formatter.Deserialize(stream);
            }

            Assert.Equal("Chair", copy.Val);
            // Same, not Equal: after deserialization MapChamp must be the very instance the
            // original holds, not a copy of it.
            Assert.Same(critere.MapChamp, copy.MapChamp);
            Assert.Equal(critere.Where(), copy.Where());
        }

        [Fact]
        public void LikeCriterion_SentAcrossSerialization_KeepsItsMatchMode()
        {
            ITCMapClasse map = MapClassUtils.MapClasse(typeof(TestProduct));
            var like = new ITCLikeExpression(typeof(TestProduct), "Name", "Cha", ITCMatchMode.End);
            var formatter = new BinaryFormatter();
            ITCLikeExpression copy;
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, like);
                stream.Position = 0;
                copy = (ITCLikeExpression)formatter.Deserialize(stream);
            }

            // After the round trip the End mode still puts the wildcard in front, giving "%Cha".
            Assert.Equal("%Cha", Parametres(map, copy).Single().Value);
        }

        [Fact]
        public void ValueCriterion_WritesADecimalWithAllItsDigits()
        {
            // These builders write the value into the text instead of a parameter: the decimal
            // keeps all three of its decimals, and the double 0.125, exact in binary, is written
            // as 0.125.
            Assert.Equal("PRODUCTS.PRICE = 1.005", new ITCEqualExpressionBuilder("Products", "Price", 1.005m).Where());
            Assert.Equal("PRODUCTS.PRICE > 0.125", new ITCGreaterThanExpressionBuilder("Products", "Price", 0.125).Where());
        }
    }
}
