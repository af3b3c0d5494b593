/*
 * Tests the data helpers against a SQL Server Compact database in a per-run temp folder. Config
 * tests point DataHelper at the run's config file, write it, change one flag and read it back.
 * Database tests call InitDataBase first, which creates the schema once per run and points the
 * config at it again on every call. The backup tests change a Marker row between saving and
 * restoring, to show which state came back. The ODBC test creates registry keys under the current
 * user and removes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.OxOdbc;
using Xunit;

namespace Ox.Tests.OxServicesData
{
    /// <summary>
    /// DataHelper: the config file, the database file it picks, the connection, backups and
    /// their restore, on the SQL Server Compact stand-in; ODBCHelper's data sources.
    /// </summary>
    public class DataHelperTests
    {
        /// <summary>
        /// The first write sets Language and Token. SetUpdateFlag writes again with one field set,
        /// and the read must still find the other fields.
        /// </summary>
        [Fact]
        public void ConfigFileIsWrittenMergedAndRead()
        {
            DataPlugTestContext.InitConfig();
            using (var config = new ConfigEntity { Language = "fr", Token = "T1" })
                Assert.True(DataHelper.WriteConfig(config).IsOk);
            // A second write with one field set keeps the others.
            DataHelper.SetUpdateFlag(false);

            using (IDataResult<ConfigEntity> read = DataHelper.LoadConfig())
            {
                Assert.True(read.IsOk);
                Assert.Equal("T1", read.Data.Token);
                // DatabasePath equals DataDir because InitConfig set it through SetDataBasePath.
                Assert.Equal(DataPlugTestContext.DataDir, read.Data.DatabasePath);
            }
            // "fr" comes from the first write, so the flag write must not have cleared it.
            Assert.Equal("fr", DataHelper.GetInstalledLanguage());
            Assert.False(DataHelper.GetUpdateFlag());
            // DataDir holds neither the 2019 file nor the LocalDb file, so the default data file
            // name is picked.
            Assert.Equal(DataPlugTestContext.DataFile, DataHelper.GetDataBasePathFile());
        }

        /// <summary>
        /// Writing non-XML over the config makes LoadConfig fail, and the file is removed. The
        /// finally block calls InitConfig again so later tests have a config.
        /// </summary>
        [Fact]
        public void UnreadableConfigFileIsAnErrorAndIsDropped()
        {
            DataPlugTestContext.InitConfig();
            try
            {
                File.WriteAllText(DataPlugTestContext.ConfigFile, "not xml");
                using (IDataResult<ConfigEntity> read = DataHelper.LoadConfig())
                {
                    Assert.True(read.IsError);
                }
                Assert.False(File.Exists(DataPlugTestContext.ConfigFile));
            }
            finally
            {
                DataPlugTestContext.InitConfig();
            }
        }

        /// <summary>
        /// The pick works like this: with no file present the default name wins; once the LocalDb
        /// 2012 file exists it is picked; once the SQL Server 2019 file exists too, that one wins
        /// over both.
        /// </summary>
        [Fact]
        public void DataFileIsPickedSQLServer2019ThenLocalDBThenDefault()
        {
            string dir = DataPlugTestContext.Root + "Pick" + Path.DirectorySeparatorChar;
            // With false, only the folder comes back, and the folder is created if it is missing.
            Assert.Equal(dir, DataHelper.GetFilePathDataPlugBdd(dir, false).Data);
            Assert.True(Directory.Exists(dir));
            Assert.Equal(dir + DataHelper.cst_DataPlugFileData, DataHelper.GetFilePathDataPlugBdd(dir, true).Data);

            File.WriteAllText(dir + DataHelper.cst_DataPlugFileDataLocalDb2012, "");
            Assert.Equal(dir + DataHelper.cst_DataPlugFileDataLocalDb2012, DataHelper.GetFilePathDataPlugBdd(dir, true).Data);

            File.WriteAllText(dir + DataHelper.cst_DataPlugFileSQLServer2019, "");
            Assert.Equal(dir + DataHelper.cst_DataPlugFileSQLServer2019, DataHelper.GetFilePathDataPlugBdd(dir, true).Data);
        }

        /// <summary>
        /// Checks that the "DataPlug" connection uses the Compact driver on this run's file, and
        /// that TestConnection opens it.
        /// </summary>
        [Fact]
        public void ConnectionToThePickedDataFileIsTested()
        {
            DataPlugTestContext.InitDataBase();
            var provider = new ITCProviderDataPlugConnexion();
            Assert.Equal("SQLServerCeDriver", provider.NameDriver);
            Assert.Contains(DataPlugTestContext.DataFile, provider.ConnectionString);

            using (IDataResult<bool> test = DataHelper.TestConnection(null))
            {
                Assert.True(test.IsOk, test.ErrorDetails);
                Assert.True(test.Data);
            }
            // IsLocalDB is false because the picked file is the default one, not the LocalDb file.
            Assert.False(DataHelper.IsLocalDB);
        }

        [Fact]
        public void BackupIsWrittenAsXgaletListedAndRestored()
        {
            DataPlugTestContext.InitDataBase();
            // Root is unique per run, so this folder holds only the backup written below, and
            // Assert.Single depends on that.
            DirectoryInfo backupDir = Directory.CreateDirectory(DataPlugTestContext.Root + "Backup");
            DataPlugTestContext.Execute("UPDATE Marker SET Value = 'saved'");

            string backup = DataHelper.GetBackupPathFileName(backupDir, new Version(1, 0, 0, 0));
            Assert.EndsWith(DataHelper.BackupDataPlugExt, backup);
            using (var engine = DataHelper.GetDataBaseEngine(null))
                Assert.True(engine.Backup(backup));

            // Changed after the backup, so a restore that did nothing would leave "changed".
            DataPlugTestContext.Execute("UPDATE Marker SET Value = 'changed'");

            using (IMiroVanBaseBackupList list = DataHelper.GetBackupFiles(backupDir))
            {
                // Single fails unless exactly one backup is listed, and otherwise returns it.
                IMiroVanBaseBackup found = Assert.Single(list.ToArray());
                Assert.Equal(new Version(1, 0, 0, 0), found.DataVersion);
                using (IResult restored = found.Restore())
                    Assert.False(restored.IsError, restored.ErrorDetails);
            }
            // Marker holds "saved" again, so the restore replaced the changed data with the
            // backed-up data.
            Assert.Equal(new List<string> { "saved" }, DataPlugTestContext.Select("SELECT Value FROM Marker"));
        }

        [Fact]
        public void RestoreOfAMissingFileChangesNothing()
        {
            DataPlugTestContext.InitDataBase();
            DataPlugTestContext.Execute("UPDATE Marker SET Value = 'kept'");
            // This file doesn't exist. The call must return an error and leave the data as it was
            // ("kept").
            using (IResult restored = DataHelper.RestoreDataBase(DataPlugTestContext.Root + "none" + DataHelper.BackupDataPlugExt))
                Assert.True(restored.IsError);
            Assert.Equal(new List<string> { "kept" }, DataPlugTestContext.Select("SELECT Value FROM Marker"));
        }

        [Fact]
        public void OdbcSourcesNameTheRegistryKeyThatIsMissing()
        {
            // Mono keeps the registry in files, where the user has SOFTWARE (made when first opened)
            // and no ODBC key: the test makes SOFTWARE\ODBC alone.
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ODBC"));
            try
            {
                // The first call has no ODBC key at all. Only the error text is checked here.
                using (IDataResult<IInformationsOdbcSource[]> sources = ODBCHelper.GetUserDataSourceNames())
                    Assert.Equal("Register Key ODBC not defined", sources.ErrorDetails);

                Registry.CurrentUser.CreateSubKey(@"SOFTWARE\ODBC").Close();
                using (IDataResult<IInformationsOdbcSource[]> sources = ODBCHelper.GetUserDataSourceNames())
                {
                    Assert.True(sources.IsError);
                    Assert.Equal("Register Key ODBC.INI not defined", sources.ErrorDetails);
                }
            }
            finally
            {
                // Passing false means no exception if the key is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\ODBC", false);
            }
        }
    }
}
