/*
 * Builds a two-row item table, derives a mapping schema for TestItemEntity from it using the stub
 * connector type, attaches a callback, and converts every row into an entity result. The schema
 * must exist and hold the callback before the DataTableEntity is created and RowsToEntities runs.
 * TestConnector throws on every call except Result, so the test passes only if the conversion path
 * never calls them. CodeCallBack adds a value for each row and records how often its begin and end
 * steps run.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.Helpers;
using Xunit;

namespace Ox.Tests.ConnectorEntity
{
    [Serializable]
    public class TestItemEntity : ValnetiaEntity
    {
        [ServicePropertyInfos("Name")]
        public string Name { get; set; }

        [ServicePropertyInfos("Qty")]
        public int Qty { get; set; }

        /// <summary>
        /// The source table has no Code column, so a value here can only come from the callback.
        /// </summary>
        [ServicePropertyInfos("Code")]
        public string Code { get; set; }
    }

    /// <summary>A connector as a plug-in declares one; only its type is read by the schema.</summary>
    public sealed class TestConnector : AbstractValnetiaConector
    {
        public override ISchemaEntity GetSchemaEntity<T>() { throw new NotSupportedException(); }
        /// <summary>
        /// Builds a new ResultService on every read; this is the one member that does not throw.
        /// </summary>
        public override IResult Result { get { return new ResultService(); } }
        public override ISchemaEntity LoadSchema(string fileName) { throw new NotSupportedException(); }
        public override ISchemaEntity LoadSchema(byte[] bytes) { throw new NotSupportedException(); }
        public override ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen) { throw new NotSupportedException(); }
        public override ISettingConnector Setting { get; set; }
        public override ISettingConnector NewSetting() { throw new NotSupportedException(); }
        public override void SaveAs(ISchemaEntity schemaEntity, string fileName) { throw new NotSupportedException(); }
        public override void SaveAs(ISchemaEntity schemaEntity, Stream stream, bool leaveToOpen) { throw new NotSupportedException(); }
        public override void SaveAs(ISchemaEntity schemaEntity, Stream stream) { throw new NotSupportedException(); }
        public override DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity) { throw new NotSupportedException(); }
        public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity) { throw new NotSupportedException(); }
        public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow) { throw new NotSupportedException(); }
        public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow) { throw new NotSupportedException(); }
        public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option) { throw new NotSupportedException(); }
        public override DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity) { throw new NotSupportedException(); }
    }

    /// <summary>Fills the unmapped Code member from the row, and counts the steps it is called at.</summary>
    public sealed class CodeCallBack : AbstractMapEntityCallBack
    {
        public int Begins;
        /// <summary>
        /// Starting at -1 keeps an end step that never ran apart from one that saw zero results.
        /// </summary>
        public int EndResults = -1;

        public override bool IsSerializable { get { return false; } }

        /// <summary>
        /// Counts calls; the test expects exactly one for a two-row conversion, not one per row.
        /// </summary>
        protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
        {
            Begins++;
            return null;
        }

        protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args)
        {
            // Stores how many results the end step received, which is one per source row.
            EndResults = args.Results.Length;
        }

        protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
        {
            IMapMemberEntity code = args.SchemaEntity.GetMapDescriptionEntity("Code");
            // Upper-cases the row's Name into the Code member, so "table" becomes "TABLE". A
            // DBNull Name would fail the string cast and throw.
            return SetValue(args, code, ((string)args.CurrentRow["Name"]).ToUpperInvariant());
        }
    }

    public class SchemaEntityTests
    {
        [Fact]
        public void RowsBecomeEntitiesThroughTheMappingAndTheCallBacks()
        {
            DataTable source = new DataTable("Items");
            source.Columns.Add("Name", typeof(string));
            // Qty is held as text here while the entity's Qty is an int, so the mapping has to
            // turn "12" into 12.
            source.Columns.Add("Qty", typeof(string));
            source.Rows.Add("chair", "3");
            source.Rows.Add("table", "12");

            // The invariant number format makes parsing "3" and "12" independent of the machine's
            // culture.
            ISchemaEntity schema = ConnectorHelper.GetSchemaEntity<TestConnector>(typeof(TestItemEntity), source, NumberFormatInfo.InvariantInfo);
            CodeCallBack callBack = new CodeCallBack();
            schema.Add(callBack);
            DataTableEntity table = DataTableEntity.NewDataTableEntity<TestConnector>(schema, source);

            IDataResult<TestItemEntity>[] results = table.RowsToEntities<TestItemEntity>();

            Assert.Equal(2, results.Length);
            // The second argument puts the error details into the failure message when a row
            // fails.
            Assert.All(results, r => Assert.False(r.IsError, r.ErrorDetails));
            Assert.Equal("chair", results[0].Data.Name);
            Assert.Equal(12, results[1].Data.Qty);
            Assert.Equal("TABLE", results[1].Data.Code);
            Assert.Equal(1, callBack.Begins);
            Assert.Equal(2, callBack.EndResults);
        }
    }
}
