/*
 * Builds plug-in infos from class attributes through the plug-in services' factories and checks
 * what they read: the text, the description, the AutoLoad flag and the actions. It also checks
 * that a duplicate or malformed action uid is refused, and what the setup loader returns for an
 * existing and a missing file. InfoOf first makes a command id for the type, then asks the info
 * factory for the info of that id.
 */
using System;
using System.Linq;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Xunit;

namespace Ox.Tests.OxSys
{
    [OxPlugInInfo("Test plug-in", "Plug-in of the tests", "Tip", AutoLoad = true)]
    [OxPlugInActionInfo("{6F1C6F0A-2B7B-4D38-9E63-9D6B1F0C0002}", "Second", Key = "b")]
    [OxPlugInActionInfo("{6F1C6F0A-2B7B-4D38-9E63-9D6B1F0C0001}", "First", "First action", "", Key = "a", MenuGroup = "{6F1C6F0A-2B7B-4D38-9E63-9D6B1F0C00FF}")]
    public class TestPlugInComponent
    {
    }

    [OxPlugInActionInfo("{6F1C6F0A-2B7B-4D38-9E63-9D6B1F0C0003}", "One")]
    [OxPlugInActionInfo("{6F1C6F0A-2B7B-4D38-9E63-9D6B1F0C0003}", "Two")]
    public class TestDuplicateActionPlugIn
    {
    }

    [OxPlugInActionInfo("not a guid", "Bad")]
    public class TestBadUidPlugIn
    {
    }

    public class PlugInInfoTests
    {
        private static IOxPlugInInfo InfoOf(Type type)
        {
            IOxPlugInServices services = OxPlugInHelper.PlugInServices;
            // The type passed with the new id is the class whose attributes the info factory
            // reads.
            IOxCommandId id = services.FactoryCommandId.NewCommandId(services, Guid.NewGuid(), Guid.Empty, type);
            return services.FactoryPlugInInfo.NewPlugInInfo(services, id);
        }

        [Fact]
        public void PlugInInfoIsReadFromTheClassAttributes()
        {
            IOxPlugInInfo info = InfoOf(typeof(TestPlugInComponent));
            Assert.Equal("Test plug-in", info.Text);
            Assert.Equal("Plug-in of the tests", info.Description);
            Assert.True(info.AutoLoad);

            // Two action attributes give two actions. They are looked up by Key rather than by
            // position, so the order of declaration doesn't matter.
            Assert.Equal(2, info.Actions.Length);
            IOxPlugInActionInfo first = info.Actions.Single(a => "a".Equals(a.Key));
            Assert.Equal("First", first.Text);
            Assert.Equal("First action", first.Description);
            // MenuGroup comes from the attribute's string, parsed as a Guid.
            Assert.Equal(new Guid("{6F1C6F0A-2B7B-4D38-9E63-9D6B1F0C00FF}"), first.CommandId.MenuGroup);
        }

        [Fact]
        public void ActionsWithTheSameUidOrABadUidAreRefused()
        {
            // A uid used twice throws the duplicate exception. A uid that isn't a Guid throws some
            // OxPlugInException.
            Assert.Throws<OxDuplicateActionException>(() => InfoOf(typeof(TestDuplicateActionPlugIn)));
            Assert.ThrowsAny<OxPlugInException>(() => InfoOf(typeof(TestBadUidPlugIn)));
        }

        [Fact]
        public void LoadSetupPlugIn_GivesTheSetupOfAnExistingFileAndAnErrorForAMissingOne()
        {
            // As the command line's OxPlugIn argument names the plug-ins to install.
            string file = System.IO.Path.GetTempFileName();
            try
            {
                // GetTempFileName creates the file empty, so it exists here. The loader reports
                // its path both in dllPath and in FilePlugIn.
                string dllPath;
                using (var result = OxPlugInLoaderHelper.LoadSetupPlugIn(file, out dllPath))
                {
                    Assert.False(result.IsError);
                    Assert.Equal(file, dllPath);
                    Assert.Equal(file, result.Data.FilePlugIn);
                }
                // The appended suffix names a file that doesn't exist.
                using (var result = OxPlugInLoaderHelper.LoadSetupPlugIn(file + ".missing", out dllPath))
                    Assert.True(result.IsError);
            }
            finally { System.IO.File.Delete(file); }
        }
    }
}
