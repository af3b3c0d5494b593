using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ITCData.Data.Query;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Xunit;

namespace Ox.Tests.OxServicesData
{
    /// <summary>
    /// The upgrade service (DataHelper.MajDataBase): the steps registered on the entry assembly
    /// between the stored version and the application's run in version order, then the
    /// application's version is stored. A component's version record (DataVersion2) takes a new
    /// version only while its component has not locked it.
    /// </summary>
    public class MajDataBaseTests
    {
        [Fact]
        public void StepsRunInVersionOrderAndTheVersionIsRecorded()
        {
            DataPlugTestContext.InitDataBase();
            DataPlugTestContext.Execute("DELETE FROM UpgradeLog");
            DataPlugTestContext.SetDbVersion("0.8.0.0");

            using (IResult result = DataHelper.MajDataBase())
                Assert.True(result.IsOk, result.ErrorDetails + " " + result.Error);

            Assert.Equal(new List<string> { "StepA", "StepB" }, DataPlugTestContext.Select("SELECT Name FROM UpgradeLog ORDER BY ID"));
            Assert.Equal(new List<string> { "1.0.0.0" }, DataPlugTestContext.Select("SELECT CurrentVersion FROM DataVersion"));
            Assert.Equal(new List<string> { "0.9.5.0" }, DataPlugTestContext.Select("SELECT LatestVersion FROM DataVersion"));

            // Up to date: nothing runs again.
            using (IResult result = DataHelper.MajDataBase())
                Assert.True(result.IsOk, result.ErrorDetails + " " + result.Error);
            Assert.Equal(2, DataPlugTestContext.Select("SELECT Name FROM UpgradeLog").Count);
        }

        [Fact]
        public void AFailingStepRollsBackItsGroupAndKeepsTheVersionReached()
        {
            DataPlugTestContext.InitDataBase();
            DataPlugTestContext.Execute("DELETE FROM UpgradeLog");
            DataPlugTestContext.SetDbVersion("0.8.0.0");
            // StepB writes its row and then fails. Only StepA's row remains, and the stored
            // version stops at StepA's 0.9.0.0.
            LoggingStep.FailingStep = "StepB";
            try
            {
                using (IResult result = DataHelper.MajDataBase())
                    Assert.True(result.IsError);
                Assert.Equal(new List<string> { "StepA" }, DataPlugTestContext.Select("SELECT Name FROM UpgradeLog"));
                Assert.Equal(new List<string> { "0.9.0.0" }, DataPlugTestContext.Select("SELECT CurrentVersion FROM DataVersion"));
            }
            finally
            {
                LoggingStep.FailingStep = null;
                DataPlugTestContext.SetDbVersion("1.0.0.0");
            }
        }

        [Fact]
        public void ADatabaseNewerThanTheApplicationIsRefused()
        {
            DataPlugTestContext.InitDataBase();
            DataPlugTestContext.Execute("DELETE FROM UpgradeLog");
            DataPlugTestContext.SetDbVersion("5.0.0.0");
            try
            {
                using (IResult result = DataHelper.MajDataBase())
                {
                    Assert.True(result.IsError);
                    Assert.Equal(1002, result.StatusSubCode);
                }
                Assert.Empty(DataPlugTestContext.Select("SELECT Name FROM UpgradeLog"));
                Assert.Equal(new List<string> { "5.0.0.0" }, DataPlugTestContext.Select("SELECT CurrentVersion FROM DataVersion"));
            }
            finally
            {
                DataPlugTestContext.SetDbVersion("1.0.0.0");
            }
        }

        [Fact]
        public void AComponentsVersionRecordTakesAVersionOnceUnlockedAndIsUpdated()
        {
            DataPlugTestContext.InitDataBase();
            // Clears the table, so the final Select sees only the row inserted here.
            DataPlugTestContext.Execute("DELETE FROM ComponentVersion");
            using (var component = new LockingComponent())
            using (var version = new DataVersion2(component) { CurrentDbVersion = "1.0.0.0", LatestDbVersion = "1.0.0.0" })
            using (var query = new ITCOMQuery<DataVersion2>(false))
            {
                query.Insert(version);
                version.Lock(component);
                // While the component holds the lock, ApplyVersion must throw.
                Assert.ThrowsAny<Exception>(() => version.ApplyVersion(new Version(1, 1, 0, 0)));
                version.UnLock(component);
                Assert.False(version.IsLock);
                version.ApplyVersion(new Version(1, 1, 0, 0));
                // Update reports one affected row, and the stored CurrentDbVersion becomes
                // 1.1.0.0.
                Assert.Equal(1, query.Update(version));
            }
            Assert.Equal(new List<string> { "1.1.0.0" }, DataPlugTestContext.Select("SELECT CurrentDbVersion FROM ComponentVersion"));
        }

        /// <summary>A versioned component with its Guid and nothing else.</summary>
        [Guid("6F1D2C3B-4A59-4E8B-9C7D-0E1F2A3B4C5D")]
        private sealed class LockingComponent : AbstractComponentVerX
        {
            /// <summary>
            /// Passes its own type to the base. Every abstract member returns null, and the test
            /// uses the component only as the record's owner and as the key for Lock and UnLock.
            /// </summary>
            public LockingComponent() : base(typeof(LockingComponent)) { }
            public override IDataVersX2 DataComponentVers { get { return null; } }
            public override IOxDbVersXCallBack GlobalCallBack { get { return null; } }
            public override IOxDbVersXCallBack InitDataBaseCallBack { get { return null; } }
            public override IOxVerXControler[] Updates { get { return null; } }
            public override IOxSettingVersXControler Setting { get { return null; } }
            public override IResult Execute(OxDbVerXContext context) { return null; }
            public override IResult RestoreDataBase(string fileName) { return null; }
        }
    }
}
