/*
 * Static hub for environment diagnostics: it exposes the contract interfaces, builds configuration
 * validators that check configured types against them, and loads the environment infos section
 * while the type initializes. Static fields initialize in textual order: contracts, then
 * validators, then _InitRunTime. InitRunTime loads configuration sections that read those
 * validators back, so this order has to be kept. GetRuntimeEnvironment is separate from the
 * configuration path: it instantiates a fixed list of fact classes and joins their caption and
 * message into lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Configuration;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCDiagnostics
{
    public static class ITCRuntimeEnvironmentInfos
    {
        #region 'n contract

        static readonly Type _StringFormatProviderContract = typeof(IITCStringFormatProvider);
        static readonly Type _FilterEnvironmentInfosContract = typeof(IITCFilterEnvironmentInfos);
        static readonly Type _EnvironmentInfosContract = typeof(IITCEnvironmentInfos);
        static readonly Type _EnvironmentInfosSectionContract = typeof(IITCEnvironmentInfosSection);
        static readonly Type _FactoryProviderEnvironmentInfosSectionContract = typeof(IITCFactoryProviderEnvironmentInfosSection);

        /// <summary>
        /// Returns the same type as EnvironmentInfosContract.
        /// </summary>
        public static Type EnvironmentInfosContract1
        {
            get { return ITCRuntimeEnvironmentInfos._EnvironmentInfosContract; }
        }

        public static Type FactoryProviderEnvironmentInfosSectionContract
        {
            get { return ITCRuntimeEnvironmentInfos._FactoryProviderEnvironmentInfosSectionContract; }
        }

        public static Type EnvironmentInfosSectionContract
        {
            get { return ITCRuntimeEnvironmentInfos._EnvironmentInfosSectionContract; }
        }

        public static Type StringFormatProviderContract
        {
            get { return ITCRuntimeEnvironmentInfos._StringFormatProviderContract; }
        }

        public static Type FilterEnvironmentInfosContract
        {
            get { return ITCRuntimeEnvironmentInfos._FilterEnvironmentInfosContract; }
        }

        public static Type EnvironmentInfosContract
        {
            get { return ITCRuntimeEnvironmentInfos._EnvironmentInfosContract; }
        }

        #endregion

        #region Validator

      
        internal static CallbackValidator ValidatorTypeOfEnvironmentInfos
        {
            get { return _ValidatorTypeOfEnvironmentInfos; }
        }
        internal static CallbackValidator ValidatorTypeOfFactoryProviderSection
        {
            get { return _ValidatorTypeOfFactoryProviderSection; }
        }

        internal static CallbackValidator ValidatorTypeOfStringFormatProvider
        {
            get { return _ValidatorTypeOfStringFormatProvider; }
        }

        internal static CallbackValidator ValidatorTypeOfFilterEnvironmentInfos
        {
            get { return _ValidatorTypeOfFilterEnvironmentInfos; }
        }


     /// <summary>
     /// Declared above _InitRunTime, so they are already set when the configuration sections loaded
     /// by InitRunTime read them through the properties above. Moving them below would hand those
     /// sections null validators.
     /// </summary>
     static readonly CallbackValidator _ValidatorTypeOfFactoryProviderSection = new CallbackValidator(typeof(Type), new ValidatorCallback(ITCRuntimeEnvironmentInfos.DoValidatorCallback_TypeOfFactoryProviderSection));
     static readonly CallbackValidator _ValidatorTypeOfEnvironmentInfos = new CallbackValidator(typeof(Type), new ValidatorCallback(ITCRuntimeEnvironmentInfos.DoValidatorCallback_TypeOfEnvironmentInfos));
     static readonly CallbackValidator _ValidatorTypeOfStringFormatProvider = new CallbackValidator(typeof(Type), new ValidatorCallback(ITCRuntimeEnvironmentInfos.DoValidatorCallback_TypeOfStringFormatProvider));
     static readonly CallbackValidator _ValidatorTypeOfFilterEnvironmentInfos = new CallbackValidator(typeof(Type), new ValidatorCallback(ITCRuntimeEnvironmentInfos.DoValidatorCallback_TypeOfFilterEnvironmentInfos));

       /// <summary>
       /// Null passes, so an omitted optional type is accepted. Any other value is cast to Type and
       /// must implement the factory contract, or else RuntimeEnvironmentInfosException names both
       /// types; a value that is not a Type fails the cast with InvalidCastException.
       /// </summary>
       public static void DoValidatorCallback_TypeOfFactoryProviderSection(Object value)
       {
           if (value != null && !ClassUtils.CheckInterface((Type)value, ITCRuntimeEnvironmentInfos._FactoryProviderEnvironmentInfosSectionContract, false))
           {
               throw new RuntimeEnvironmentInfosException("Invalid type : " + ((Type)value).FullName + " not implemented " + _FactoryProviderEnvironmentInfosSectionContract.FullName);
           }
       }

        /// <summary>
        /// Same rule as the factory check, applied against IITCEnvironmentInfos.
        /// </summary>
        public static void DoValidatorCallback_TypeOfEnvironmentInfos(Object value)
        {
            if (value != null && !ClassUtils.CheckInterface((Type)value, _EnvironmentInfosContract, false))
            {
                throw new RuntimeEnvironmentInfosException("Invalid type : " + ((Type)value).FullName + " not implemented " + _EnvironmentInfosContract.FullName);
        }
        }

        /// <summary>
        /// Same rule, applied against IITCStringFormatProvider; used for DefaultTypeOfProviderText.
        /// </summary>
        public static void DoValidatorCallback_TypeOfStringFormatProvider(Object value)
        {
            if (value != null && !ClassUtils.CheckInterface((Type)value, _StringFormatProviderContract, false))
            {
                throw new RuntimeEnvironmentInfosException("Invalid type : " + ((Type)value).FullName + " not implemented " + _StringFormatProviderContract.FullName);
            }
        }

        /// <summary>
        /// Same rule, applied against IITCFilterEnvironmentInfos; used for FilterEnvironmentInfos.
        /// </summary>
        public static void DoValidatorCallback_TypeOfFilterEnvironmentInfos(Object value)
        {
            if (value != null && !ClassUtils.CheckInterface((Type)value, _FilterEnvironmentInfosContract, false))
            {
                throw new RuntimeEnvironmentInfosException("Invalid type : " + ((Type)value).FullName + " not implemented " + _FilterEnvironmentInfosContract.FullName);
            }
        }

        #endregion

        #region 'n Properties

     /// <summary>
     /// Held so that InitRunTime runs during type initialization; it stores the provider section,
     /// which is null when none is declared.
     /// </summary>
     static readonly IITCProviderEnvironmentInfosSection _InitRunTime = InitRunTime();
        /// <summary>
        /// Has no initializer, so the value InitRunTime writes is not reset afterwards; it stays
        /// null if the factory returned no section.
        /// </summary>
        static IITCEnvironmentInfosSection _EnvironmentInfosSection;
     static readonly Hashtable registries = Hashtable.Synchronized(new Hashtable());

        public static IITCEnvironmentInfosSection EnvironmentInfosSection
        {
            get { return ITCRuntimeEnvironmentInfos._EnvironmentInfosSection; }
        }

        /// <summary>
        /// A declared ProviderEnvironmentInfos section selects the factory type; otherwise
        /// DefaultFactoryProviderEnvironmentInfosSection is used. Either factory is disposed right
        /// after it produces the section. An exception thrown here surfaces as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        private static IITCProviderEnvironmentInfosSection InitRunTime()
        {
            IITCProviderEnvironmentInfosSection result;
            result = (IITCProviderEnvironmentInfosSection)ConfigurationUtils.ActifConfigManager.GetApplicationSection(ITCProviderEnvironmentInfosSection.cst_Section);

            if (result != null) //un section est déclaré dans le config
            {
                using (IITCFactoryProviderEnvironmentInfosSection _FactoryProvider = (IITCFactoryProviderEnvironmentInfosSection)ClassUtils.NewInstance(result.TypeOfFactoryProviderSection))
                {
                    _EnvironmentInfosSection = _FactoryProvider.NewEnvironmentInfosSection();
                }
            }
            else
            {

                using (IITCFactoryProviderEnvironmentInfosSection _FactoryProvider = new DefaultFactoryProviderEnvironmentInfosSection())
                {
                    _EnvironmentInfosSection = _FactoryProvider.NewEnvironmentInfosSection();
                }
            }

            return result;
        }

        /// <summary>
        /// True only when the chosen factory produced a non-null section.
        /// </summary>
        public static Boolean Enabled
        {
            get { return (_EnvironmentInfosSection != null); }
        }
        #endregion

        #region 'n types of

        /// <summary>
        /// The order of this list is the line order of GetRuntimeEnvironment.
        /// </summary>
        private static List<Type> _RuntimeTypeInfos = initTypeOf();
        private static List<Type> initTypeOf()
        {
            List<Type> result = new List<Type>(){typeof(ITCOSVersion),
typeof(ITCCLRVersion),
typeof(ITCCurrentUICulture),
typeof(ITCCurrentCulture),
typeof(ITCEntryAssemblyFileVersion),
typeof(ITCEntryAssemblyVersion),
typeof(ITCAppDomainName)};
 
            return result;
         }

        #endregion

        /// <summary>
        /// Each call creates a fresh instance per type, so cached values are recomputed, and it
        /// disposes each instance after use. Each line is "Caption: Message" followed by a newline,
        /// so caption "A" with message "B" gives "A: B". An empty caption still yields the ": "
        /// prefix, because ToString and DefaultFormat are bypassed.
        /// </summary>
        public static String GetRuntimeEnvironment()
        {
            StringBuilder result = new StringBuilder();

            foreach (Type _tTypeOf in _RuntimeTypeInfos)
            {
                using (IITCEnvironmentInfos _eInfo = ((IITCEnvironmentInfos)ClassUtils.NewInstance(_tTypeOf)))
                {
                    result.AppendLine(_eInfo.Caption + ": " + _eInfo.Message);
                }
            }
            return result.ToString();
        }
    }
}
