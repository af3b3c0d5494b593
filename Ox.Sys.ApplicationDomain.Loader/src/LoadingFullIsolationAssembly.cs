/*
 * Loading strategy for full isolation: in plug-in execution mode it accepts only assemblies whose
 * code base lies under the AppDomain's relative search path, and it looks for files in that path
 * and in a subfolder named after the assembly. GetType tries the bare type name through
 * GetTypeCharge first, then loads the named assembly and searches it. Outside plug-in mode the
 * path check accepts every name.
 */
using System;
using System.Text;
using System.Reflection;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.ApplicationDomain.Loader
{
  sealed internal class LoadingFullIsolationAssembly : LoadingStrategyAssembly
  {
    public LoadingFullIsolationAssembly(IOxPlugInLoader pluginLoader) : base(pluginLoader) { }

    protected override Boolean CheckAssemblyName<Error>(AssemblyName assemblyName, Boolean trowError)
    {
      if (assemblyName == null)
      {
        throw new OxArgumentNullException("assemblyName");
      }

      if (this.PluginLoader.Information.CurrentExecutionMode != OxPlugInExecutionMode.PlugIn)
      {
        return true;
      }

      // Names parsed from a string have no CodeBase, while AssemblyName.GetAssemblyName sets it
      // from the file, so in plug-in mode string-parsed names fail here and names read from a file
      // can pass.
      String assemblyPath = assemblyName.CodeBase;

      if (assemblyPath == null)
      {
        if (trowError)
        {
          throw this.NewError<Error>(assemblyName.Name + " : assemblyName.CodeBase not defined", null);
        }

        return false;
      }

      assemblyPath = assemblyPath.TrimSpe("file://");

      if (!DirUtils.FileIncludeDirectory(AppDomain.CurrentDomain.RelativeSearchPath, assemblyPath))
      {
        if (trowError)
        {
          throw this.NewError<Error>(assemblyName.Name + "unhautozed : " + assemblyPath, null);
        }

        return false;
      }

      return true;
    }

    protected override string[] GetDirectoryFind(string assemblyName)
    {
      // Example: for assemblyName "Foo" and completed search path D, this gives { D, D + "Foo\" },
      // which BuildNameFile combines with each extension.
      return new String[]{ DirUtils.CompleteDirName(AppDomain.CurrentDomain.RelativeSearchPath), DirUtils.CompleteDirName(AppDomain.CurrentDomain.RelativeSearchPath) + assemblyName + "\\"};
    }

    private static String GetFullNameType(String fullNameTypeAndAssembly) { return STRUtils.StringToArrayString(fullNameTypeAndAssembly, ',')[0]; }

    public override Type GetType(String fullNameTypeAndAssembly, Boolean throwOnError, Boolean ignoreCase)
    {
      Type findedType;
      // Outside plug-in mode the base result is not returned early; when the name has an assembly
      // part, the lookup below replaces it.
      if (this.PluginLoader.Information.CurrentExecutionMode != OxPlugInExecutionMode.PlugIn)
      {
        findedType = base.GetType(fullNameTypeAndAssembly, false, ignoreCase);
      }
      else
      {
        String typeName = GetFullNameType(fullNameTypeAndAssembly);

        findedType = base.GetTypeCharge(typeName, false, ignoreCase);

        if (findedType != null)
        {
          return findedType;
        }
      }

      // Parts after the first comma are joined again, with their commas, to form the assembly
      // name.
      String[] splitName = STRUtils.StringToArrayString(fullNameTypeAndAssembly, ',');

      String typeFullName = splitName[0];

      if (splitName.Length > 1)
      {
        System.Text.StringBuilder assemblyName = new StringBuilder();

        for (Int32 i = 1; i < splitName.Length; i++)
        {
          if (i > 1)
          {
            assemblyName.Append(',');
          }
          assemblyName.Append(splitName[i]);
        }

        // This call sits outside the try, so it can throw regardless of throwOnError when the
        // string is malformed or a found file fails the path check.
        AssemblyName assemblyName_2 = this.GetAssemblyName(assemblyName.ToString());

        // A false result, possible only when throwOnError is false, skips loading and leaves
        // findedType as set above.
        if (this.CheckAssemblyName<GetTypeLoadAssemblyProviderException>(assemblyName_2, throwOnError))
        {
          try
          {
            Assembly findedAssembly = this.InnerLoad(assemblyName_2);

            findedType = this.FindTypeInAssembly(findedAssembly, typeFullName, throwOnError, ignoreCase);

          }
          catch (Exception catchedException)
          {
            // Any load or search failure is rethrown when throwOnError is set; otherwise the
            // method returns null.
            if (throwOnError)
            {
              throw catchedException;
            }

            return null;
          }
        }
      }

      if (findedType == null && throwOnError)
      {
        AbstractAssemblyProvider.TypeNotFoundError(null, typeFullName + "{" + fullNameTypeAndAssembly + "}");
      }

      return findedType;
    }

    protected override SearchAssemblyMode BuilderAssemblyFileName
    {
      get { return SearchAssemblyMode.OneFile; }
    }

  }
}
