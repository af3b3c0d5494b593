/*
 * Resolves an assembly name to a file on disk by trying the bare name, then ".EXE", then ".DLL" in
 * the root directory, and returns the first path that exists. BuildAssembliesFile builds the
 * ordered candidate list, GetAssemblyFile probes it with FilesUtils.Exists, and IsExist tests that
 * lookup for null. SearchMode reports FirstFound, which matches the early return in the probe.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using IxdeNia.Sys;
    using IxdeNia.Sys.Utils;

    using Ox.Sys.ModelException;



    internal sealed class AssemblySearchProvider : Ox.Sys.OxObject, IITCAssemblySearchProvider
    {
        public SearchAssemblyMode SearchMode
        {
            get { return SearchAssemblyMode.FirstFound; }
        }
        /// <summary>
        /// The order matters: the name without an extension is tried before ".EXE", and ".EXE"
        /// before ".DLL". GetAssemblyExtensions returns this same array, so a caller that writes
        /// into it changes later searches.
        /// </summary>
        static string[] _ExtAssembly = new string[] { "", ".EXE", ".DLL" };

        public string[] GetDirectory(string assemblyName, string root)
        {
            return new string[] { DirUtils.CompleteDirName(root) };
        }
        public string[] GetAssemblyExtensions()
        {
            return _ExtAssembly;
        }
        public string[] BuildAssembliesFile(string assemblyName, string root)
        {
            if (STRUtils.IsNullOrWhiteSpace(assemblyName)) throw new OxArgumentException("assemblyName not defined");

            string[] directories = GetDirectory(assemblyName, root);
            // The size is extensions times directories. With the single directory from
            // GetDirectory there are 3 entries; for name "Foo" they are the completed root plus
            // "Foo", "Foo.EXE" and "Foo.DLL", in that order.
            string[] result = new string[_ExtAssembly.Length * directories.Length];
            int i = 0;

            foreach (string ext in _ExtAssembly)
            {
                foreach (string directory in directories)
                {
                    result[i] = directory + assemblyName + ext;
                    i++;
                }
            }
            return result;
        }
        public string GetAssemblyFile(string assemblyName, string root)
        {
            foreach (string fullname in BuildAssembliesFile(assemblyName, root))
            {
                if (FilesUtils.Exists(fullname)) return fullname;
            }
            // Null means no candidate exists, and IsExist depends on that.
            return null;
        }
        public bool IsExist(string assemblyName, string root)
        {
            return GetAssemblyFile(assemblyName, root) != null;
        }

    }
}
