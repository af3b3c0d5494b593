/*
 * Static entry point that maps a flag name to a service object. On first use it loads the
 * FlagsService section and chooses, once, which handlers the public methods call. With a section,
 * the handlers look the flag up and pass its NameService to ITCProviderFactoryServices.Service;
 * without one, they throw ProxyFlagsServiceInvalideContextException. A flag is found either by
 * level in one of four collections, or by assembly name and then by flag within that assembly's
 * entry, and names go through GetKey before every lookup.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Config.SOA.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.ITCFactoryServices;
namespace IxdeNia.Sys.Config.SOA
{
    public static class ITCProxyFlagsService
	{
        #region Static
        /// <summary>
        /// Set only by Init. OnGetService and OnGetFlagService serve level lookups and return the
        /// service or the flag entry; OnGetNameAssemblyFlagService and OnGetNameAssemblyFlag do the
        /// same for assembly lookups.
        /// </summary>
        private static IFlagsServices flagsServices;
        private static GetFlagServiceHandler OnGetService;
        private static GetFlagServiceHandler OnGetFlagService;
        private static GetNameAssemblyFlagServiceHandler OnGetNameAssemblyFlag;
        private static GetNameAssemblyFlagServiceHandler OnGetNameAssemblyFlagService;

        static ITCProxyFlagsService()
        {
            flagsServices = Init();
        }
        /// <summary>
        /// Casts with as, so a result that is null or not an IFlagsServices leaves _flagsServices
        /// null.
        /// </summary>
        private static IFlagsServices Init()
        {
            var _flagsServices = ControlerRegisterClass.ConfigManager.GetApplicationSection(FlagsServices.cst_NameSectionFlagsService) as IFlagsServices;

            // With no section, all four handlers throw, so even the Existe methods raise
            // ProxyFlagsServiceInvalideContextException instead of returning false.
            if (_flagsServices == null)
            {
                OnGetService = GetServiceInvalide;
                OnGetFlagService = OnGetService;
                OnGetNameAssemblyFlagService = GetNameAssemblyServiceInvalide;
                OnGetNameAssemblyFlag = OnGetNameAssemblyFlagService;
                return _flagsServices;
            }
            OnGetService = GetServiceValide;
            OnGetFlagService = GetFlagService;
            OnGetNameAssemblyFlagService = GetNameAssemblyServiceValide;
            OnGetNameAssemblyFlag = OnGetFlagServiceByNameAssembly;
            return _flagsServices;
        }
        /// <summary>
        /// Normalizes a name with STRUtils.TrimUpperCase so it matches keys read through
        /// ITCUpperTrimStringConverter.
        /// </summary>
        private static string GetKey(string in_NameFlag)
        {
            return STRUtils.TrimUpperCase(in_NameFlag);
        }
        private static object GetNameAssemblyServiceInvalide(string in_NameAssembly, string in_NameFlag)
        {
            throw new ProxyFlagsServiceInvalideContextException("Le fichier de configuration n'a pas été iniatilisé");
        }
        /// <summary>
        /// Two-level lookup: it finds the assembly entry by its normalized name, then the flag
        /// inside that entry's Flags collection. An unknown assembly throws
        /// ProxyFlagServiceInconuException. An unknown flag in a known assembly returns whatever
        /// GetElementByKey yields, so IsFlagNameAssemblyExiste can report false only in that second
        /// case.
        /// </summary>
        private static IFlagService OnGetFlagServiceByNameAssembly(string in_NameAssembly, string in_NameFlag)
        {
            var nameAssemblyFlag = ((FlagsServices)flagsServices).NameAssemblyFlags.GetElementByKey(GetKey(in_NameAssembly));
            if (nameAssemblyFlag != null)
            {
                return nameAssemblyFlag.Flags.GetElementByKey(GetKey(in_NameFlag));
            }
            throw new ProxyFlagServiceInconuException("Nom assembly inconnu : " + in_NameAssembly + " pour le Flag : " + in_NameFlag);
        }
        /// <summary>
        /// Runs the same lookup but turns a null flag into ProxyFlagServiceInconuException, so the
        /// caller gets either a usable entry or an exception.
        /// </summary>
        private static IFlagService GetFlagServiceByNameAssembly(string in_NameAssembly,string in_NameFlag)
        {
            var flag = OnGetFlagServiceByNameAssembly(in_NameAssembly, in_NameFlag);
            if (flag != null)
            {
                return flag;
            }
            throw new ProxyFlagServiceInconuException("Flag inconnu : " + in_NameFlag + " pour le Nom assembly : " + in_NameAssembly);
        }
        /// <summary>
        /// The lookup runs outside the try, so its exceptions pass through unwrapped; only failures
        /// inside ITCProviderFactoryServices.Service are wrapped.
        /// </summary>
        private static object GetNameAssemblyServiceValide(string in_NameAssembly, string in_NameFlag)
        {
            var flag = GetFlagServiceByNameAssembly(in_NameAssembly, in_NameFlag);
            try
            {
                return ITCProviderFactoryServices.Service(flag.NameService);
            }
            catch (Exception ex)
            {
                throw new ProxyFlagsServiceException("Erreur lors de la récupération du service", ex);
            }
        }
        private static object GetServiceInvalide(string in_NameFlag, TypeFlagService in_TypeService)
        {
            throw new ProxyFlagsServiceInvalideContextException("Le fichier de configuration n'a pas été iniatilisé");
        }
        /// <summary>
        /// Rejects a null or empty name first, then searches only the collection of the requested
        /// level, so one flag name may map to different services under different levels. A
        /// TypeFlagService value outside the four cases, such as one cast from an int, throws
        /// ProxyFlagsServiceTypeFlagInconuException.
        /// </summary>
        private static IFlagService GetFlagService(string in_NameFlag, TypeFlagService in_TypeService)
        {
            if (STRUtils.IsNullOrEmpty(in_NameFlag))
            {
                throw new ProxyFlagServiceNomFlagNonRenseigneException("Le nom du flag n'est pas renseigné");
            }
            switch (in_TypeService)
            {
                case TypeFlagService.Socle:
                    return flagsServices.SocleFlags.GetElementByKey(GetKey(in_NameFlag));
                case TypeFlagService.Entreprise:
                    return flagsServices.EntrepriseFlags.GetElementByKey(GetKey(in_NameFlag));
                case TypeFlagService.Application:
                    return flagsServices.ApplicationFlags.GetElementByKey(GetKey(in_NameFlag));
                case TypeFlagService.Client:
                    return flagsServices.ClientFlags.GetElementByKey(GetKey(in_NameFlag));
                default:
                    throw new ProxyFlagsServiceTypeFlagInconuException("Flag inconnu : " + in_NameFlag + " " + in_TypeService.ToString());
            }
        }
        /// <summary>
        /// A flag that is not found raises ProxyFlagServiceInconuException. Only the factory call
        /// is wrapped, so exceptions from GetFlagService pass through unchanged.
        /// </summary>
        private static object GetServiceValide(string in_NameFlag, TypeFlagService in_TypeService)
        {

            var ret = GetFlagService(in_NameFlag, in_TypeService);
            if (ret != null)
            {
                try
                {
                    return ITCProviderFactoryServices.Service(ret.NameService);
                }
                catch (Exception ex)
                {
                    throw new ProxyFlagsServiceException("Erreur lors de la récupération du service", ex);
                }
            }

            throw new ProxyFlagServiceInconuException("Flag inconnu : " + in_NameFlag + " " + in_TypeService.ToString());
        }
        #endregion

        #region Api Proxy
        /// <summary>
        /// All four overloads reduce their argument to a simple assembly name and test the lookup
        /// result for null. They throw, rather than return false, when the section is missing or
        /// the assembly has no entry; only a missing flag under a known assembly yields false.
        /// </summary>
        public static bool IsFlagNameAssemblyExiste<T>(string in_NameFlag)
        {
            return IsFlagNameAssemblyExiste(in_NameFlag, typeof(T));
        }

        public static bool IsFlagNameAssemblyExiste(string in_NameFlag, Type in_Type)
        {
            return OnGetNameAssemblyFlag(in_Type.Assembly.GetName().Name, in_NameFlag) != null;
        }
        public static bool IsFlagNameAssemblyExiste(string in_NameFlag, string in_NameAssembly)
        {
            return OnGetNameAssemblyFlag(in_NameAssembly, in_NameFlag) != null;
        }
        public static bool IsFlagNameAssemblyExiste(string in_NameFlag,AssemblyName in_AssemblyName)
        {
            return OnGetNameAssemblyFlag(in_AssemblyName.Name, in_NameFlag) != null;
        }
        /// <summary>
        /// With a section loaded, an empty name or an unhandled level throws here instead of
        /// returning false.
        /// </summary>
        public static bool IsFlagExiste(string in_NameFlag, TypeFlagService in_TypeService)
        {
            return (IFlagService)OnGetFlagService(in_NameFlag, in_TypeService) != null;
        }
        public static string GetNameService(string in_NameFlag, TypeFlagService in_TypeService)
        {
            return GetNameService(in_NameFlag, in_TypeService, true);
        }
        /// <summary>
        /// With throwErreur false, a flag that is not found gives string.Empty: for example,
        /// GetNameService(name, TypeFlagService.Client, false) for a name absent from ClientFlags
        /// returns an empty string. Exceptions from the lookup itself, such as an empty name, are
        /// thrown either way.
        /// </summary>
        public static string GetNameService(string in_NameFlag, TypeFlagService in_TypeService,bool throwErreur)
        {
            var flag = (IFlagService)OnGetFlagService(in_NameFlag, in_TypeService);
            if (flag != null)
            {
                return flag.NameService;
            }
            if (throwErreur)
            {
                throw new ProxyFlagServiceInconuException("Flag inconnu : " + in_NameFlag + " " + in_TypeService.ToString());
            }
            return string.Empty;
            
        }
        public static IFlagService FlagService(string in_NameFlag, TypeFlagService in_TypeService)
        {
            return (IFlagService)OnGetFlagService(in_NameFlag, in_TypeService);
        }
        /// <summary>
        /// Every level-based overload goes through OnGetService, so each call repeats the lookup
        /// and calls the factory again.
        /// </summary>
        public static object Service(string in_NameFlag, TypeFlagService in_TypeService)
        {
            return OnGetService(in_NameFlag, in_TypeService);
        }
        public static object ServiceSocle(string in_NameFlag)
        {
            return OnGetService(in_NameFlag, TypeFlagService.Socle);
        }
        public static object ServiceEntreprise(string in_NameFlag)
        {
            return OnGetService(in_NameFlag, TypeFlagService.Entreprise);
        }
        public static object ServiceApplication(string in_NameFlag)
        {
            return OnGetService(in_NameFlag, TypeFlagService.Application);
        }
        public static object ServiceClient(string in_NameFlag)
        {
            return OnGetService(in_NameFlag, TypeFlagService.Client);
        }
        /// <summary>
        /// The Assembly, AssemblyName, Type and generic overloads derive the simple assembly name
        /// before calling OnGetNameAssemblyFlagService.
        /// </summary>
        public static object Service(AssemblyName in_AssemblyName, string in_NameFlag)
        {
            return OnGetNameAssemblyFlagService(in_AssemblyName.Name, in_NameFlag);
        }
        public static object Service(string in_NameAssembly, string in_NameFlag)
        {
            return OnGetNameAssemblyFlagService(in_NameAssembly,in_NameFlag);
        }
        public static object Service(Assembly in_Assembly, string in_NameFlag)
        {
            return OnGetNameAssemblyFlagService(in_Assembly.GetName().Name, in_NameFlag);
        }
        public static object Service<T>(string in_NameFlag)
        {
            return Service(typeof(T), in_NameFlag);
        }
        public static object Service(Type in_Type, string in_NameFlag)
        {
            return OnGetNameAssemblyFlagService(in_Type.Assembly.GetName().Name, in_NameFlag);
        }
        #endregion
    }
}
