/*
 * Checks the class registry against this test assembly. The assembly attributes opt it into
 * scanning, and two classes carry a concrete registration attribute. The first test looks them up
 * by reference name, asks for the main class, and checks the module list and the plug-in assembly
 * loaded at start. The second test checks what the registry refuses: a further automatic
 * registration, a name reused for another type, and an unknown name.
 */
using System;
using System.Linq;
using IxdeNia.Sys;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.RegisterClasse.Classes;
using Xunit;

// Lets the class registry scan this assembly's types, as the program's modules do; a module is
// known by its Guid and described with its file version.
[assembly: AutoRegisterClass(true)]
[assembly: System.Runtime.InteropServices.Guid("5B0E7C61-3D7A-4E0F-9C2B-6A1D8E4F2C37")]
[assembly: System.Reflection.AssemblyFileVersion("1.0.0.0")]

namespace Ox.Tests.Sys
{
    /// <summary>Registration attribute as a module declares it (the framework's is abstract).</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class TestRegisterClassAttribute : InfosRegisterClassAttribute
    {
        public TestRegisterClassAttribute(string nameRef) : base(nameRef) { }

        /// <summary>
        /// Each marked type is described by a TestInfosClass under the name given to the attribute.
        /// </summary>
        public override ITCInfosClass NewInfosClass(Type type) { return new TestInfosClass(NameRef, type); }
    }

    public sealed class TestInfosClass : ITCInfosClass
    {
        public TestInfosClass(string nameRef, Type type) : base(nameRef, type) { }
    }

    [TestRegisterClass("OxTests.Widget")]
    public class RegisteredWidget { }

    /// <summary>
    /// IsMainClasse marks the type that GetMainClass returns for this name.
    /// </summary>
    [TestRegisterClass("OxTests.Main", IsMainClasse = true)]
    public class RegisteredMainForm { }

    public class ClassRegistryTests
    {
        public ClassRegistryTests()
        {
            SysTestContext.Init();
        }

        [Fact]
        public void AutoRegisterClassAssembly_LoadsThePlugInsAndRegistersTheMarkedClasses()
        {
            // Ox.SqlMapping is the plug-in listed in the test configuration, so its presence shows
            // that registration at start loaded it.
            Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "Ox.SqlMapping");

            // The padded lower-case reference still finds the class, and CreateClassRef returns an
            // instance of it.
            Assert.IsType<RegisteredWidget>(ITCRegisterClass.CreateClassRef(" oxtests.widget "));
            Assert.Same(typeof(RegisteredMainForm), ITCRegisterClass.GetMainClass("OXTESTS.MAIN").TypeClass);
            Assert.Contains(ControlerRegisterClass.GetModulesByAssemblyName("Ox.Tests"), m => m.Module == typeof(ClassRegistryTests).Assembly);
        }

        [Fact]
        public void Registry_RefusesASecondStartADuplicateNameAndAnUnknownName()
        {
            // Automatic registration has already run in this process, so another call throws.
            Assert.Throws<AlreadyInitializedRegisterClassException>(() => ControlerRegisterClass.AutoRegisterClassAssembly());
            // OXTESTS.WIDGET already belongs to RegisteredWidget, so registering a different type
            // under it throws.
            Assert.Throws<ITCArgumentException>(() => ITCRegisterClass.RegisterClass(typeof(RegisteredMainForm), "OXTESTS.WIDGET"));
            Assert.Throws<NoRegistryInfosClassException>(() => ITCRegisterClass.CreateClassRef("OxTests.NoSuchClass"));
        }
    }
}
