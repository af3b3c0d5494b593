/*
 * Reflection helpers that read the Ox attributes off contract assemblies, interfaces and methods,
 * and attach the reflected member to each attribute they return. A caller goes from an assembly to
 * GetWebSericeInfos, which sets TypeOfService. From there it goes to GetWebServiceMethods, which
 * sets MethodInfo, and then to GetIdWSMethodInfos. The overloads taking an attribute need the
 * member set by the earlier step.
 */
using IxdeNia.Sys.Utils;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    public static class OxControlerWebServiceInfo
    {

        /// <summary>
        /// Keeps only interfaces whose OxWSInfosAttribute has EnabledLog true, its default, so
        /// classes, untagged interfaces and interfaces tagged EnabledLog = false are all left out.
        /// </summary>
        public static Type[] GetServicesType(Assembly assembly)
        {
            Type[] contracts = assembly.GetTypes();
            // The count of all types is only an upper bound for the list.
            List<Type> serviceTypes = new List<Type>(contracts.Length);
            foreach (Type contract in contracts)
            {
                //Only interface
                if (contract.IsInterface)
                {
                    OxWSInfosAttribute wsInfos = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxWSInfosAttribute, Type>(contract, false);
                    if (wsInfos != null && wsInfos.EnabledLog)
                        serviceTypes.Add(contract);
                }
            }
            return serviceTypes.ToArray();
        }

        ///<summary>
        ///Return dictionary with all attribute WSMethodInfoAttribute of typeOfService.
        ///</summary>
        public static Dictionary<string, int> GetMethodNameIdentifier(Type typeOfService)
        {
            // On an interface type GetMethods lists only the methods declared on it, not those of
            // inherited interfaces such as IOxService.
            System.Reflection.MethodInfo[] methods = typeOfService.GetMethods();
            // Example for IOxAccountIdentityServices: AccountSettingGet maps to 20010 and
            // AccountPropertiesGet to 20020; GetMethods order is not fixed, so which overload wins
            // is not fixed either, though both carry 20020 here.
            Dictionary<string, int> methodNameIdentifiers = new Dictionary<string, int>(methods.Length);
            foreach (System.Reflection.MethodInfo method in methods)
            {
                OxWSMethodInfosAttribute wsMethodInfo = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxWSMethodInfosAttribute, System.Reflection.MethodInfo>(method, false);
                if (wsMethodInfo != null)
                {
                    // Only the first of several tagged overloads with the same CLR name is kept,
                    // for example of the two AccountPropertiesGet methods.
                    if (!methodNameIdentifiers.ContainsKey(method.Name))
                        methodNameIdentifiers.Add(method.Name, wsMethodInfo.Identifier);
                }
            }
            return methodNameIdentifiers;
        }

        public static OxWSAssemblyContratAttribute GetWSAssemblyContract(Assembly assembly)
        {
            // Null when the assembly lacks the attribute; otherwise the assembly is attached so
            // the attribute overload of GetWebSericeInfos can reach it.
            OxWSAssemblyContratAttribute assemblyContract = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxWSAssemblyContratAttribute, Assembly>(assembly, false);
            if (assemblyContract != null)
            {
                assemblyContract.AssemblyContrat = assembly;
            }
            return assemblyContract;
        }

        public static OxWSMethodInfosAttribute[] GetWebServiceMethods(Type typeOfService)
        {
            System.Reflection.MethodInfo[] methods = typeOfService.GetMethods();
            List<OxWSMethodInfosAttribute> webMethods = new List<OxWSMethodInfosAttribute>(methods.Length);
            foreach (System.Reflection.MethodInfo method in methods)
            {
                OxWSMethodInfosAttribute wsMethodInfo = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxWSMethodInfosAttribute, System.Reflection.MethodInfo>(method, false);
                if (wsMethodInfo != null)
                {
                    // Attaching the method lets GetIdWSMethodInfos reach its id attributes and
                    // fills an empty Name with the method name.
                    wsMethodInfo.MethodInfo = method;
                    webMethods.Add(wsMethodInfo);
                }
            }
            return webMethods.ToArray();
        }

        public static OxWSMethodInfosAttribute[] GetWebServiceMethods(OxWSInfosAttribute webServiceInfo)
        {
            // Needs TypeOfService already set, as GetWebSericeInfos does; with a null type the
            // GetMethods call throws.
            return GetWebServiceMethods(webServiceInfo.TypeOfService);
        }

        public static OxWSInfosAttribute[] GetWebSericeInfos(Assembly assemblyContract)
        {
            Type[] contracts = assemblyContract.GetTypes();
            List<OxWSInfosAttribute> oxWSInfos = new List<OxWSInfosAttribute>(contracts.Length);
            foreach (Type contract in contracts)
            {
                //Only interface
                if (contract.IsInterface)
                {
                    OxWSInfosAttribute wsInfos = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxWSInfosAttribute, Type>(contract, false);
                    if (wsInfos != null)
                    {
                        // Also fills an empty Name with the interface name; a given Name such as
                        // OxServiceBalanceServices stays.
                        wsInfos.TypeOfService = contract;
                        oxWSInfos.Add(wsInfos);
                    }
                }
            }
            return oxWSInfos.ToArray();
        }

        public static OxWSInfosAttribute[] GetWebSericeInfos(OxWSAssemblyContratAttribute assemblyContract)
        {
            return GetWebSericeInfos(assemblyContract.AssemblyContrat);
        }

        public static OxWSVirtualMethodAttribute[] GetWSVirtualMethod(Type typeOfService)
        {
            // Several of these may sit on one interface, so all are returned.
            return StandardAttributeUtils.GetCustomAttributes<OxWSVirtualMethodAttribute, Type>(typeOfService, false);
        }

        public static OxWSVirtualMethodAttribute[] GetWSVirtualMethod(OxWSInfosAttribute wsInfo)
        {
            return GetWSVirtualMethod(wsInfo.TypeOfService);
        }

        public static OxIdWSMethodInfosAttribute[] GetIdWSMethodInfos(System.Reflection.MethodInfo wsMethodInfo)
        {
            return StandardAttributeUtils.GetCustomAttributes<OxIdWSMethodInfosAttribute, System.Reflection.MethodInfo>(wsMethodInfo, false);
        }

        public static OxIdWSMethodInfosAttribute[] GetIdWSMethodInfos(OxWSMethodInfosAttribute wsMethodInfo)
        {
            // Returns null rather than an empty array when MultiOxId is false; when it is true,
            // MethodInfo must already be set.
            if (wsMethodInfo.MultiOxId)
            {
                return GetIdWSMethodInfos(wsMethodInfo.MethodInfo);
            }
            else return null;
        }
    }
}
