using System;
using System.Reflection;
using System.Diagnostics;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Cette classe permet des services lié à l'enviromnement
    /// </summary>
    public static class EnvironnementUtils
    {
        /// <summary>
        /// Assemblage valide
        /// </summary>
        /// <param name="assembly">Assemblage</param>
        /// <returns>true si on peut effectuer des opérations sur l'assembly</returns>
        private static bool AssemblyIsValide(Assembly assembly)
        {
            // Only null is rejected; any loaded assembly is accepted.
            return (assembly != null);
        }

        /// <summary>
        /// Récupère un attribut sur un assembly
        /// </summary>
        /// <param name="type">Type de l'attribut recherché</param>
        /// <param name="assembly">Assemblage sur lequel lire l'attribut</param>
        /// <returns>retourne l'attribut</returns>
        private static object GetAttribut(Type type, Assembly assembly)
        {
            // With inherit set to true, only the first attribute found is used when several are
            // present.
            object[] _ATA = assembly.GetCustomAttributes(type, true);
            if (_ATA != null && _ATA.Length > 0)
                return _ATA[0];
            else
                return null;
        }

        /// <summary>
        /// Récupère une valeur de la propriété d'un attribut
        /// </summary>
        /// <param name="valueatt">Attribut</param>
        /// <param name="propertyname">Propriété dont on cherche la valeur</param>
        /// <returns>retourne la valeur de la propriété d'un attribut</returns>
        private static string Get_ValueProperty(object valueatt, string propertyname)
        {
            if (valueatt != null)
            {
                // The property is looked up by name on the attribute's runtime type, so the name
                // must match exactly, including case.
                PropertyInfo _PI = valueatt.GetType().GetProperty(propertyname);
                if (_PI.CanRead)
                {
                    object valeuratt = _PI.GetValue(valueatt, null);
                    if (valeuratt != null)
                        return valeuratt.ToString();
                }
            }
            // A missing attribute or a null property value both give an empty string, never null.
            return string.Empty;
        }

        /// <summary>
        /// Récupère une valeur de la propriété sur un attribut d'un assemblage
        /// </summary>
        /// <param name="assembly">Assembly sur lequel lire l'attribut</param>
        /// <param name="ata">Type de l'attribut recherché sur l'assembly</param>
        /// <param name="propertyname">Propriété dont on cherche la valeur</param>
        /// <returns>retourne la valeur de la propriété d'un attribut</returns>
        private static string Get_StringValueProperty(Assembly assembly, Type ata, string propertyname)
        {
            // A null assembly yields an empty string rather than an exception.
            if (AssemblyIsValide(assembly))
                return Get_ValueProperty(GetAttribut(ata, assembly), propertyname);
            else
                return string.Empty;
        }

        /// <summary>
        /// Version du CLR
        /// </summary>
        /// <returns>retourne la version du CLR</returns>
        public static Version CLRVersion()
        {
            // This is the CLR version, for example 4.0.30319.x on .NET Framework 4.5, not the
            // Framework product version.
            return Environment.Version;
        }

        /// <summary>
        /// Récupère la version du CLR
        /// </summary>
        /// <returns>retourne une chaine de caractère représentant la version du CLR</returns>
        public static string StrCLRVersion()
        {
            return Environment.Version.ToString();
        }

        /// <summary>
        /// Récupère la ligne de commande
        /// </summary>
        /// <returns>retour a la ligne de commande</returns>
        public static string LigneCommande()
        {
            return Environment.CommandLine;
        }

        /// <summary>
        /// Retourne la pile d'appel
        /// </summary>
        /// <returns></returns>
        public static string PileAppel()
        {
            // The trace includes this method and Environment's own frames at the top.
            return Environment.StackTrace;
        }
    }
}
