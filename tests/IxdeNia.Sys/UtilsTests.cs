using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCCaching;
using IxdeNia.Sys.ITCDiagnostics;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using Xunit;

namespace Ox.Tests.Sys
{
    public class StringExtensionsTests
    {
        [Fact]
        public void StringHelpers_AreCalledOnTheStringItself_NullIncluded()
        {
            // Extension methods are static calls, so IsNullOrEmpty can be called on a null
            // reference without a NullReferenceException.
            string none = null;

            Assert.True(none.IsNullOrEmpty());
            Assert.True(" \t".IsNullOrWhiteSpace());
            Assert.False("x".IsNullOrEmptyOrWhiteSpace());
            Assert.Equal("3 - b", "{0} - {1}".Format(3, "b"));
            Assert.True("Abc".IdemTEXT("aBC"));
            Assert.Equal(new[] { "a", "b" }, "a;b".StringToArrayString(';'));
            // TrimSpe strips every leading and trailing "/", so "//dir/" becomes "dir".
            Assert.Equal("dir", "//dir/".TrimSpe("/"));
            // Every apostrophe is doubled, as SQL string literals need.
            Assert.Equal("O''Neil", "O'Neil".StringReplace("'", "''"));
        }
    }

    public class StringFormatTests
    {
        [Fact]
        public void StringFormat_FillsTheNamedPlaceholdersOfTheTemplate()
        {
            // As the image transformations build their output file names.
            using (var format = new ITCStringFormat())
            {
                var name = new ITCParamFormat("FILENAME");
                var suffix = new ITCParamFormat("SUFFIX");
                // Placeholders are written #NAME#; a value set on the parameter object and a value
                // set by name through SetValue both reach the output.
                format.Format = "#FILENAME##SUFFIX#.jpg";
                format.Add(name);
                format.Add(suffix);
                name.ParamValue = "photo";
                format.SetValue("SUFFIX", "_small");

                Assert.Equal("photo_small.jpg", format.DoFormat());
                // Both parameters stay registered, but the new template no longer holds #SUFFIX#,
                // and DoFormat is expected to throw for a registered parameter missing from the
                // template.
                format.Format = "#FILENAME#.png";
                Assert.Throws<StringFormatParamNotFoundException>(() => format.DoFormat());
            }
        }
    }

    public class EnumValuesTests
    {
        public enum Language
        {
            French,
            English,
            /// <summary>
            /// Browsable(false) hides Internal: it is listed at first and dropped only by
            /// PackBrowsable.
            /// </summary>
            [Browsable(false)] Internal
        }

        [Fact]
        public void EnumValues_ListsTheValuesReadOnly_AndPackBrowsableDropsTheHiddenOnes()
        {
            using (var values = new ITCEnumValues<Language>())
            {
                Assert.Equal(new object[] { Language.French, Language.English, Language.Internal }, values.ToArrayValue());
                // The indexer and FindByValue return the same item object, not equal copies.
                Assert.Same(values[1], values.FindByValue(Language.English));
                // Adding through IList throws because the list is read-only to callers, yet
                // PackBrowsable can still remove items.
                Assert.Throws<ITCReadOnlyCollectionException>(() => ((IList)values).Add(null));

                values.PackBrowsable();
                Assert.Equal(new object[] { Language.French, Language.English }, values.ToArrayValue());
            }
        }
    }

    public class RuntimeEnvironmentInfosTests
    {
        [Fact]
        public void EnvironmentInfos_WriteTheirCaptionAndValue_AndAreIdentifiedByTheirTypeGuid()
        {
            // The facts that ITCRuntimeEnvironmentInfos.GetRuntimeEnvironment writes in error reports.
            using (var os = new ITCOSVersion())
            using (var sameFact = new ITCOSVersion())
            using (var domain = new ITCAppDomainName())
            {
                // ToString writes the caption, a colon and the value; the OS version string is
                // followed by the platform in parentheses with no space between them.
                Assert.Equal("OsVersion: " + Environment.OSVersion.VersionString + "(" + Environment.OSVersion.Platform + ")", os.ToString());
                Assert.Equal("Current AppDomain: " + AppDomain.CurrentDomain.FriendlyName, domain.ToString());
                // Id is the type's GUID, so two instances of one type are equal and instances of
                // different types are not.
                Assert.Equal(typeof(ITCOSVersion).GUID, os.Id);
                Assert.True(os.Equals(sameFact));
                Assert.False(os.Equals(domain));
            }
        }
    }

    public class DepthDirectoryInfoTests
    {
        [Fact]
        public void DepthDirectoryInfo_MeasuresTheTreeAndFindsFilesDownToTheGivenDepth()
        {
            // Tree built below: top.jpg at the root, mid.png and note.txt in a, deep.jpg in a/b.
            string root = Path.Combine(Path.GetTempPath(), "OxTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(Path.Combine(root, "a", "b"));
                File.WriteAllText(Path.Combine(root, "top.jpg"), "");
                File.WriteAllText(Path.Combine(root, "a", "mid.png"), "");
                File.WriteAllText(Path.Combine(root, "a", "b", "deep.jpg"), "");
                File.WriteAllText(Path.Combine(root, "a", "note.txt"), "");

                using (DepthDirectoryInfo dir = DirUtils.GetDepthDirectoryInfo(root))
                {
                    // Depth is 2: the two levels of subfolders below the root.
                    Assert.Equal(2, dir.Depth);
                    // Depth 1 reaches top.jpg and mid.png; deep.jpg lies at depth 2 and note.txt
                    // fits neither pattern, which are separated by a semicolon.
                    Assert.Equal(2, dir.CountFile(1, "*.jpg;*.png"));
                    // -1 searches the whole tree and finds all three images.
                    Assert.Equal(3, dir.GetFileInfo(-1, "*.jpg;*.png").Length);
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void GetFilesModified_PairsTheFilesOfOneNameBySubfolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "OxTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                // Two copies of a tree whose subfolders a and b each hold a config.xml of its own date.
                foreach (string side in new[] { "ref", "copy" })
                    foreach (string sub in new[] { "a", "b" })
                    {
                        string file = Path.Combine(root, side, sub, "config.xml");
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        File.WriteAllText(file, sub);
                        // Both copies of a file get the same write time, while a and b each get a
                        // different date.
                        File.SetLastWriteTime(file, sub == "a" ? new DateTime(2020, 1, 1) : new DateTime(2021, 6, 1));
                    }

                // Expected empty: each config.xml is compared with the copy in the same subfolder,
                // whose date matches; pairing a's file with b's would see different dates.
                Assert.Empty(DirUtils.GetFilesModified(Path.Combine(root, "ref"), Path.Combine(root, "copy"), "*.xml", null));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }

    public class RuntimeCacheServiceTests
    {
        /// <summary>
        /// Keeps values in a Hashtable keyed by string, ignores dependency, expiration and
        /// priority, and always returns null from Add.
        /// </summary>
        private sealed class MemoryCache : IITCCacheService
        {
            private readonly Hashtable items = new Hashtable();
            public Guid Id { get { return typeof(MemoryCache).GUID; } }
            public object SyncRoot { get { return items; } }
            public bool IsSynchronized { get { return false; } }
            public object this[string key] { get { return items[key]; } }
            public object Add(string key, object value, object dependency, DateTime absoluteExpiration, TimeSpan slidingExpiration, ITCCacheItemPriority priority) { items[key] = value; return null; }
            public void Dispose() { }
        }

        private sealed class FileDependencies : IITCCacheDependencyFactoryService
        {
            public Guid Id { get { return typeof(FileDependencies).GUID; } }
            /// <summary>
            /// Returns the first argument as the dependency object, here the file's path.
            /// </summary>
            public object NewCacheDependency(CacheDependencyType dependencyType, object[] args) { return args[0]; }
            public void Dispose() { }
        }

        [Fact]
        public void AddOrGet_FileDependency_GivesEachOfTwoFilesOfOneNameItsOwnData()
        {
            string root = Path.Combine(Path.GetTempPath(), "OxTests_" + Guid.NewGuid().ToString("N"));
            // Two files with the same name in different folders, each holding its own text.
            string first = Path.Combine(root, "a", "settings.xml"), second = Path.Combine(root, "b", "settings.xml");
            Directory.CreateDirectory(Path.Combine(root, "a"));
            Directory.CreateDirectory(Path.Combine(root, "b"));
            File.WriteAllText(first, "first");
            File.WriteAllText(second, "second");
            ITCRuntimeCacheService.DefaultCacheService = new MemoryCache();
            ITCRuntimeCacheService.DefaultCacheDependencyFactory = new FileDependencies();
            try
            {
                // Each call must give its own file's text: the entry cached for the first file
                // must not be returned for the second file of the same name.
                Assert.Equal("first", ITCRuntimeCacheService.AddOrGet_FileDependency(first, File.ReadAllText));
                Assert.Equal("second", ITCRuntimeCacheService.AddOrGet_FileDependency(second, File.ReadAllText));
            }
            finally
            {
                // The defaults go back to null in finally, even when an assertion has failed.
                ITCRuntimeCacheService.DefaultCacheService = null;
                ITCRuntimeCacheService.DefaultCacheDependencyFactory = null;
                Directory.Delete(root, true);
            }
        }
    }

    public class TypeUtilsTests
    {
        [Fact]
        public void DBTypeToEnumType_WithoutThrowing_GivesObjectForAnUnregisteredDbType()
        {
            // With the throw flag false, a DbType with no mapping such as Currency gives
            // tdn_Object; without the flag, Binary throws TypeUtilsException.
            Assert.Equal(ITCTypeDotNet.tdn_Decimal, TypeUtils.DBTypeToEnumType(DbType.Decimal, false));
            Assert.Equal(ITCTypeDotNet.tdn_Object, TypeUtils.DBTypeToEnumType(DbType.Currency, false));
            Assert.Throws<TypeUtilsException>(() => TypeUtils.DBTypeToEnumType(DbType.Binary));
        }
    }
}
