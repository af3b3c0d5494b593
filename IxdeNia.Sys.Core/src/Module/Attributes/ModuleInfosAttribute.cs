/*
 * Marks an assembly with its DLL kind and an optional Guid, and reads that mark back.
 * GetInfosModule skips mscorlib and takes the first ModuleInfosAttribute found. When that
 * attribute's Guid is empty, it fills it from the assembly before returning, and without the
 * attribute it returns null. Any failure is rethrown wrapped: ArgNull for a null assembly,
 * otherwise ArgumentException carrying the assembly's full name.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys.Module.Attributes
{
    /// <summary>
    /// Attribut qui permet de caractériser le type de Dll.
    /// </summary>
    [NoRegisterType]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class ModuleInfosAttribute : ITCBaseAttribute
    {
        private ITCDllType dllType;
        private Guid guid;

        public ITCDllType DllType
        {
            get { return dllType; }
        }

        public bool IsModuleUser
        {
            get { return (DllType == ITCDllType.User); }
        }

        public Guid Guid
        {
            get { return guid; }
            internal set { guid = value; }
        }

        public ModuleInfosAttribute(ITCDllType dllType)
        {
            // Guid.Empty means no Guid was given, and GetInfosModule replaces it when the
            // attribute is read.
            guid = Guid.Empty;
            this.dllType = dllType;
        }
        
        public ModuleInfosAttribute(ITCDllType dllType, string guid)            
        {
            // Text not in Guid format throws FormatException from the Guid constructor.
            this.guid = new Guid(guid);
            this.dllType = dllType;
        }
    }

    [NoRegisterType]
    public static class ModuleInfosControleur
    {
        public static ModuleInfosAttribute GetInfosModule(Assembly assembly)
        {
            try
            {
                if (assembly.GetName().Name != "mscorlib")
                {
                    object[] LstType = assembly.GetCustomAttributes(typeof(ModuleInfosAttribute), true);

                    if ((LstType != null) && (LstType.Length > 0))
                    {
                        ModuleInfosAttribute ModuleInfos = (ModuleInfosAttribute) LstType[0];
                        if (ModuleInfos.Guid == Guid.Empty)
                            ModuleInfos.Guid = _StandardAttributeUtils.GetGuid(assembly);
                        return ModuleInfos;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception exp)
            {
                // A null assembly fails at GetName inside the try, so the null case is told apart
                // here.
                if (assembly == null)
                    throw new ITCArgNullException("assembly", exp);
                else
                    throw new ITCArgumentException(assembly.FullName, exp);
            }
        }
    }
}
