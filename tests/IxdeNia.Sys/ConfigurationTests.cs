/*
 * Reads the test configuration through the wrapper installed at start: the plug-in section,
 * directory variables and their errors, and the enum converter. The constructor runs
 * SysTestContext.Init, so ConfigurationUtils.ActifConfigManager is set before any test reads from
 * it.
 */
using System;
using System.IO;
using System.Linq;
using IxdeNia.Sys.Module.Configuration;
using IxdeNia.Sys.OxIO;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;
using Xunit;

namespace Ox.Tests.Sys
{
    /// <summary>
    /// Sections of tests/App.config read through the configuration wrapper that the program installs.
    /// </summary>
    public class ConfigurationTests
    {
        public ConfigurationTests()
        {
            SysTestContext.Init();
        }

        [Fact]
        public void Wrapper_ReadsTheModulesPlugInSection()
        {
            // The section is fetched by its constant name and cast; the last assertion shows that
            // an unknown section name gives null instead of throwing.
            var section = (ITCPlugInSection)ConfigurationUtils.ActifConfigManager.GetApplicationSection(ITCPlugInSection.cst_NameSection);

            ITCInfosPlugIn plugIn = Assert.Single(section.PlugInCollection.Cast<ITCInfosPlugIn>());
            Assert.Equal("Ox.SqlMapping", plugIn.NamePlugIn);
            Assert.True(plugIn.PartialLoad);
            Assert.Null(ConfigurationUtils.ActifConfigManager.GetApplicationSection("NoSuchSection"));
        }

        [Fact]
        public void GetDirInfo_GivesTheDirectoryOfTheVariableWhateverTheCaseOfItsName()
        {
            // The name is padded and lower-case: the result's Name comes back trimmed and
            // upper-cased, and the full directory path ends with a separator.
            IITCDirInfo dir = IOEnvironnementUtils.GetDirInfo(" logerror ");

            Assert.Equal("LOGERROR", dir.Name);
            Assert.Equal(Path.GetFullPath("OxTestsLogError") + Path.DirectorySeparatorChar, dir.DirFullName);
        }

        [Fact]
        public void GetDirInfo_RefusesAnUnknownVariableAndAnEmptyValue()
        {
            Assert.Throws<VariableNonPresenteException>(() => IOEnvironnementUtils.GetDirInfo("NoSuchVariable"));
            // A variable that is declared with no value throws a different exception from one that
            // is not declared at all.
            Assert.Throws<ValueConfigurationPropertyException>(() => IOEnvironnementUtils.GetDirInfo("NoValue"));
        }

        [Fact]
        public void EnumConverter_SaysItConvertsToTheStringItWrites()
        {
            var converter = new ITCEnumConverter<DayOfWeek>();

            Assert.True(converter.CanConvertTo(typeof(string)));
            Assert.Equal("Monday", converter.ConvertToInvariantString(DayOfWeek.Monday));
        }
    }
}
