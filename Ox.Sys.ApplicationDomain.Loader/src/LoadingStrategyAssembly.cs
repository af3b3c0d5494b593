/*
 * Base of the assembly loading strategies: subclasses supply the search directories, the
 * duplicate-file policy and the name check, while this class turns an assembly name into candidate
 * file paths, picks an existing file, reads its identity and loads it with Assembly.Load.
 * Load(String) goes through GetAssemblyName, which checks only names read from a file;
 * Load(AssemblyName) always checks the name it is given.
 */
using System;
using System.Reflection;

using IxdeNia.Sys; using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.ApplicationDomain.Loader
{
  internal abstract class LoadingStrategyAssembly : AbstractAssemblyProvider
  {
    private IOxPlugInLoader pluginLoader;

    public IOxPlugInLoader PluginLoader { get { return this.pluginLoader; } }

    /// <summary>
    /// Sealed so no strategy can allow explicit disposal; each call throws.
    /// </summary>
    protected sealed override void ExpliciteDispose() { throw new LoaderAssemblyProviderIsLockException(AppDomain.CurrentDomain.FriendlyName); }

    public LoadingStrategyAssembly(IOxPlugInLoader pluginLoader) { this.pluginLoader = pluginLoader; }

    /// <summary>
    /// The empty extension comes first, so a bare file name is tried before .exe and .dll
    /// (lower case, as the build writes them).
    /// </summary>
    private static String[] _ExtAssembly = new String[] { "", ".exe", ".dll" };

    private String[] BuildNameFile(String assemblyName)
    {
      if (assemblyName.IsNullOrWhiteSpace())
      {
        throw new OxArgumentException("assemblyName not defined");
      }

      String[] directories = this.GetDirectoryFind(assemblyName);

      String[] extNameAssembly = LoadingStrategyAssembly._ExtAssembly;

      String[] result = new String[extNameAssembly.Length * directories.Length];

      int index = 0;

      // Example: with directories {D, D + "Foo\"} and name "Foo", the extension loop is outer,
      // giving D+"Foo", D+"Foo\Foo", D+"Foo.exe", D+"Foo\Foo.exe", D+"Foo.dll", D+"Foo\Foo.dll".
      foreach(String ext in extNameAssembly)
      {
        foreach(String dir in directories)
        {
          result[index] = dir + assemblyName + ext;
          index++;
        }
      }

      return result;
    }

    protected Assembly InnerLoad(AssemblyName assemblyName) { return Assembly.Load(assemblyName); }

    abstract protected SearchAssemblyMode BuilderAssemblyFileName { get; }

    protected String GetAssemblyFile(String assemblyName)
    {
      String[] fullNameAssemblyFileName = this.BuildNameFile(assemblyName);

      String findFileName = null;

      foreach (String assemblyFilePath in fullNameAssemblyFileName)
      {
        // OneFile returns the first existing candidate in BuildNameFile order;
        // TrowErrorDuplicateFile scans them all and throws AssemblyFileNameException at the second
        // existing one. With no existing file, or no candidates, the result is null.
        switch (this.BuilderAssemblyFileName)
        {
          case SearchAssemblyMode.OneFile:

            if (FilesUtils.Exists(assemblyFilePath))
            {
              return assemblyFilePath;
            }

            break;

          case SearchAssemblyMode.TrowErrorDuplicateFile:

            if (FilesUtils.Exists(assemblyFilePath))
            {
              if (findFileName != null)
              {
                throw NewError<AssemblyFileNameException>(assemblyFilePath + " duplicate", null);
              }

              findFileName = assemblyFilePath;
            }

            break;

          default:
            throw new OxTechnicalException(this.BuilderAssemblyFileName.ToString());
        }
      }

      return findFileName;
    }

    protected abstract Boolean CheckAssemblyName<Error>(AssemblyName assemblyName, Boolean trowError) where Error : LoadAssemblyProviderException;
  
    protected abstract String[] GetDirectoryFind(String assemblyName);

    /// <summary>
    /// Builds, but does not throw, an Error instance by reflection from (message, innerError); the
    /// type needs a public (String, Exception) constructor, and the caller throws the result.
    /// </summary>
    protected LoadAssemblyProviderException NewError<Error>(String message, Exception innerError) where Error : LoadAssemblyProviderException
    {
      return (LoadAssemblyProviderException)Activator.CreateInstance(typeof(Error), CollectionUtils.NewArray<Object>(message, innerError));
    }

    public override Assembly Load(String assemblyName) { return this.InnerLoad(this.GetAssemblyName(assemblyName)); }

    public override Assembly Load(AssemblyName assemblyName)
    {
      if (assemblyName == null)
      {
        throw new OxArgumentNullException("assemblyName");
      }

      this.CheckAssemblyName<LoadAssemblyProviderException>(assemblyName, true);

      return this.InnerLoad(assemblyName);
    }

    public override AssemblyName GetAssemblyName(String assemblyName)
    {
      // new AssemblyName throws on a malformed display name; only its simple Name is used for the
      // file search.
      AssemblyName runTimeName = new AssemblyName(assemblyName);

      String assemblyFileDir = this.GetAssemblyFile(runTimeName.Name);

      if (assemblyFileDir != null)
      {
        // Reading the file gives its full identity with CodeBase set, which CheckAssemblyName
        // needs in plug-in mode; a file that is not an assembly throws here.
        AssemblyName assemblyNameFromFile = AssemblyName.GetAssemblyName(assemblyFileDir);

        this.CheckAssemblyName<LoadAssemblyProviderException>(assemblyNameFromFile, true);

        return assemblyNameFromFile;
      }

      // No file found: the parsed name is returned unchecked, and Assembly.Load resolves it by the
      // runtime's own rules.
      return runTimeName;
    }

    sealed public override Assembly GetEntryAssembly() { return OxAppDomainManager.CurrentAppDomainContext.GetEntryAssembly(); }

    public override Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }
  }
}
