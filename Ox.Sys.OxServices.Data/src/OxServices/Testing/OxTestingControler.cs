/*
 * Static class whose type initializer subscribes an empty handler to
 * ControlerRegisterClass.OnLoadModule, so module loads cause no action here. _Init only records
 * that the subscription ran when the type was first initialized.
 */
using Ox;
using Ox.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.Module.Classes;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.RegisterClasse;

namespace Ox.Sys.OxServices.Testing
{
    public static class OxTestingControler
    {
        static OxTestingControler()
        {
            _Init = initControler();
        }



        private static bool _Init;
        private static bool initControler()
        {
            ControlerRegisterClass.OnLoadModule += new ModuleLoadHandler(ControlerRegisterClass_OnLoadModule);

            return true;
        }

        private static void ControlerRegisterClass_OnLoadModule(object o, ModuleLoadArgs e)
        {
        }
    }
}
