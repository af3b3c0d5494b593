/*
 * Checks the result types the services return. ResultServiceHelper builds results whose status
 * flags and messages are checked, data results carry or lose their payload when copied, and merged
 * results keep an error. Results are also shown to survive XmlSerializer and BinaryFormatter round
 * trips, the aggregate builder is followed from ok to error, and a serialized summary list is read
 * back and cast to its item interface.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Xunit;

namespace Ox.Tests.OxSys
{
    public class ResultServiceTests
    {
        [Fact]
        public void HelperResultsCarryStatusAndMessages()
        {
            // Works like string.Format: "{0} of {1}" with 2 and 5 yields "2 of 5" as the error
            // details.
            IResult error = ResultServiceHelper.FormatNewError("{0} of {1}", 2, 5);
            Assert.True(error.IsError);
            Assert.False(error.IsOk);
            Assert.Equal("2 of 5", error.ErrorDetails);

            IResult warning = ResultServiceHelper.NewWarning("a", "b");
            Assert.True(warning.IsWarning);
            // Several messages are joined with Environment.NewLine into one details text.
            Assert.Equal("a" + Environment.NewLine + "b", warning.ErrorDetails);

            Assert.True(ResultServiceHelper.NewResultOK().IsOk);
            // A maintenance result is told apart by the helper, not by the error flag, which stays
            // false.
            Assert.True(ResultServiceHelper.IsMaintenanceMode(ResultServiceHelper.NewResultMaintenance()));
            Assert.False(ResultServiceHelper.NewResultMaintenance().IsError);
        }

        [Fact]
        public void DataResultErrorsKeepTheSubCodeAndNoData()
        {
            IDataResult<string> notFound = ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<string>("missing");
            Assert.True(notFound.IsError);
            // The record-not-found helper sets sub code 1001 and leaves Data at the type's
            // default, which is null for string.
            Assert.Equal(1001, notFound.StatusSubCode);
            Assert.Null(notFound.Data);

            // The exception's message becomes the error details, and the exception itself is kept
            // in Error.
            IDataResult<int> fromError = ResultServiceHelper.GetDataResultError<int>(new InvalidOperationException("boom"));
            Assert.True(fromError.IsError);
            Assert.Equal("boom", fromError.ErrorDetails);
            Assert.IsType<InvalidOperationException>(fromError.Error);
        }

        [Fact]
        public void CopyAndCastMovesTheDataAndTheResult()
        {
            // Status 300 reads as a warning, as the IsWarning check on the copy shows.
            var source = new DataResultService<string>("data", 300, "careful");
            IDataResult<object> copy = DataResultService<string>.CopyAndCast<string, object>(source);
            Assert.Equal("data", copy.Data);
            Assert.True(copy.IsWarning);
            Assert.Equal("careful", copy.ErrorDetails);
            // A move and not a copy: the source's Data is null after the cast.
            Assert.Null(source.Data);
        }

        [Fact]
        public void ResultCopiesAndMergeKeepTheError()
        {
            IResult ok = ResultServiceHelper.NewResultOK("first");
            IDataResult<int> failed = ResultServiceHelper.NewDataResultEmptyError<int>("second");
            // A single error among the merged results makes the merged result an error.
            IResult merged = ResultServiceHelper.Merging(ok, failed);
            Assert.True(merged.IsError);

            IResult copy = ResultServiceHelper.NewResult(failed);
            // NewResult builds a separate object but keeps the status code and details.
            Assert.NotSame(failed, copy);
            Assert.Equal(failed.StatusCode, copy.StatusCode);
            Assert.Equal("second", copy.ErrorDetails);

            // A null array is rejected with the framework's own null-argument exception.
            Assert.Throws<OxArgumentNullException>(() => ResultServiceHelper.ArrayResultToResult<IResult>(null, ok));
        }

        [Fact]
        public void DataResultGoesThroughXmlAndBack()
        {
            var result = new DataResultService<int>(data: 42, status: 300, errorDetails: "warned");
            var serializer = new XmlSerializer(typeof(DataResultService<int>));
            var text = new StringWriter();
            serializer.Serialize(text, result);

            // XmlSerializer rebuilds the result through its public settable members, so the data,
            // status and details must all survive.
            var back = (DataResultService<int>)serializer.Deserialize(new StringReader(text.ToString()));
            Assert.Equal(42, back.Data);
            Assert.Equal(300, back.StatusCode);
            Assert.Equal("warned", back.ErrorDetails);
        }

        [Fact]
        public void DataResultsOfOneTypeWriteDataOfEachRuntimeType()
        {
            // Data is typed object, yet the serializer has to write each value's runtime type: a
            // string and an int both appear as element text.
            foreach (object data in new object[] { "text", 5 })
            {
                var text = new StringWriter();
                new XmlSerializer(typeof(DataResultService<object>)).Serialize(text, new DataResultService<object>(data));
                Assert.Contains(">" + data + "</", text.ToString());
            }
        }

        [Fact]
        public void DataResultCrossesADomainBoundaryBySerialization()
        {
            // BinaryFormatter needs the result and the exception it carries to be serializable;
            // the exception's message must survive the trip.
            var result = new DataResultService<string>("payload", 500, "failed", new InvalidOperationException("why"));
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, result);
            // The stream is rewound, since Deserialize reads from the current position, which is
            // at the end after writing.
            stream.Position = 0;

            var back = (DataResultService<string>)formatter.Deserialize(stream);
            Assert.Equal("payload", back.Data);
            Assert.True(back.IsError);
            Assert.Equal("failed", back.ErrorDetails);
            Assert.Equal("why", back.Error.Message);
        }

        [Fact]
        public void AgregatedResultIsOkUntilAnErrorIsSet()
        {
            using (var builder = new OxBuilderAgregatResult())
            {
                Assert.True(builder.IsOk);
                // While the result is ok there is nothing to copy, so GetCopy returns null.
                Assert.Null(builder.GetCopy());

                builder.SetError("load failed", new IOException("disk"));
                Assert.True(builder.IsError);
                IResult copy = builder.GetCopy();
                // Once an error is set, GetCopy returns a new object and not the builder's own
                // Result.
                Assert.NotSame(builder.Result, copy);
                Assert.Equal("load failed", copy.ErrorDetails);
            }
        }
            [Fact]
        public void SummaryListReadsTheItemResultsFromXml()
        {
            // Two items, one with status 200 and one with status 500, so the order and the error
            // flag can both be checked after the XML round trip.
            var summary = new SummaryListResultService<DataResultService<int>>();
            summary.Data.Add(new DataResultService<int>(data: 5, status: 200, errorDetails: "first"));
            summary.Data.Add(new DataResultService<int>(data: 0, status: 500, errorDetails: "second"));
            var serializer = new XmlSerializer(typeof(SummaryListResultService<DataResultService<int>>));
            var text = new StringWriter();
            serializer.Serialize(text, summary);

            var back = (SummaryListResultService<DataResultService<int>>)serializer.Deserialize(new StringReader(text.ToString()));
            ISummaryListResultService<IDataResult<int>> items =
                SummaryListResultService<DataResultService<int>>.CopyAndCast<DataResultService<int>, IDataResult<int>>(back, true);
            // Items come back in the order they were added: the data 5 first, then the error.
            IDataResult<int>[] array = items.ToArray();
            Assert.Equal(2, array.Length);
            Assert.Equal(5, array[0].Data);
            Assert.True(array[1].IsError);
            Assert.Equal("second", array[1].ErrorDetails);
        }
    }
}
