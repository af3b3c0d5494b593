/*
 * Checks that the IL-emitted readers of IxdeNia.Sys.ITCData.Data.CIL copy each row of a data
 * reader or DataTable into a new instance of a mapped class, matching columns by name. TestProduct
 * covers plain fields, where DBNull gives the default. TestStock covers ContratDataMemberCIL
 * sending a column from its field to a named property under the Get, Property and UnFiltered
 * filters, and IgnoreContratDataMemberCIL leaving a field unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using Ox.Tests.ITCData;
using Xunit;

namespace Ox.Tests.ITCDataCIL
{
    /// <summary>Mapped class whose columns go to properties of the class (ContratDataMemberCIL), as the CRUD entities declare it.</summary>
    [MapInfosOR("Stock")]
    public class TestStock
    {
        [FieldMapping("ID", true)]
        public int Id;

        /// <summary>
        /// The value goes to the property named quantity, matched ignoring case, so Quantity gets
        /// it and QtyColumn stays 0.
        /// </summary>
        [FieldMapping("Qty"), ContratDataMemberCIL("quantity", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
        public int QtyColumn;

        /// <summary>
        /// Total is a long, so it takes 9000000000, which is above the int range, and DBNull on the
        /// second row leaves it 0.
        /// </summary>
        [FieldMapping("Count"), ContratDataMemberCIL("Total", Filter = FiltreContratDataMemberType.Property)]
        public long CountColumn;

        /// <summary>
        /// The property's setter runs, as LabelSet shows, even though the backing field is private.
        /// </summary>
        [FieldMapping("Label"), ContratDataMemberCIL("Label", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        private string label;

        /// <summary>
        /// Ignored: the Note column is present in the table, but the field stays null.
        /// </summary>
        [FieldMapping("Note"), IgnoreContratDataMemberCIL]
        public string Note;

        public int Quantity { get; set; }
        public long Total { get; set; }
        public bool LabelSet;
        public string Label { get { return label; } set { label = value; LabelSet = true; } }
    }

    /// <summary>
    /// Rows read from a database (a DataTable's reader here) copied into the mapped classes by the
    /// IL that IxdeNia.Sys.ITCData.Data.CIL emits.
    /// </summary>
    public class ContratDataCILTests
    {
        public ContratDataCILTests() { Ox.Tests.Sys.SysTestContext.Init(); }

        [Fact]
        public void ReadDataReader_CopiesEachRowIntoANewInstance_DBNullGivingTheDefault()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Rows.Add(1, "Chair", 12.5m);
            // DBNull in a reference-typed column leaves the field null.
            table.Rows.Add(2, DBNull.Value, 3m);

            var list = new List<TestProduct>();
            ITCPersistanceDataUtils.ReadDataReader<TestProduct>(table.CreateDataReader(), list);

            Assert.Equal(2, list.Count);
            Assert.Equal(1, list[0].Id);
            Assert.Equal("Chair", list[0].Name);
            Assert.Equal(12.5m, list[0].Price);
            Assert.Equal(2, list[1].Id);
            Assert.Null(list[1].Name);
        }

        [Fact]
        public void ContratDataMember_SendsTheColumnToTheNamedProperty_AndIgnoredMembersStayUnset()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("QtyColumn", typeof(int));
            table.Columns.Add("CountColumn", typeof(long));
            table.Columns.Add("Label", typeof(string));
            table.Columns.Add("Note", typeof(string));
            // The columns are named after the fields, not after the properties they are sent to.
            table.Rows.Add(7, 40, 9000000000L, "Box", "not copied");
            table.Rows.Add(8, 41, DBNull.Value, "Bag", "not copied");

            var list = new List<TestStock>();
            ITCPersistanceDataUtils.ReadDataTable<TestStock>(table, list);

            Assert.Equal(7, list[0].Id);
            Assert.Equal(40, list[0].Quantity);
            Assert.Equal(0, list[0].QtyColumn);
            Assert.Equal(9000000000L, list[0].Total);
            Assert.Equal(0L, list[1].Total);
            Assert.Equal("Box", list[0].Label);
            Assert.True(list[0].LabelSet);
            Assert.Null(list[0].Note);
        }
    }
}
