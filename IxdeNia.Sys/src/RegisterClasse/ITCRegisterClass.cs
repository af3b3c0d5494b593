using System;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.RegisterClasse.Classes;
using System.Runtime.CompilerServices;


namespace IxdeNia.Sys.RegisterClasse
{
    /// <summary>
    /// Classe static permettant une indexation des classes "qui comptent".
    /// </summary>
    public static class ITCRegisterClass
    {
        /// <summary>
        /// Message used when a class cannot be removed because its reference name is not
        /// registered.
        /// </summary>
        public const String DelImp = "Impossible de déférencer la classe";
        public const String ClassNoRef = "Classe non référencée";
        public const String NameRefO = "Nom de la référence obligatoire";
        public const String NewObjImp = "Impossible d'évoquer le constructeur";
        /// <summary>
        /// Used as the message when RegisterClass meets a reference name that is already taken.
        /// </summary>
        public const String DuplicRef = "Réfencement class dupliqué";
        public const String RefIMP = "Référencement de la classe impossible";
        public const String RefNull = "Réfence est à null";
        public const String RefNullMessage = "ITCInfosClass doit être assigné";

        #region Fields
        private static ITCInfosClass mainclasse = null;

        /// <summary>
        /// Keys are stored upper-cased, so lookups are case-insensitive; integer codes are stored
        /// as their string form.
        /// </summary>
        private static Dictionary<string, ITCInfosClass> classesRegister = new Dictionary<string, ITCInfosClass>();

        /// <summary>
        /// Holds only main classes, keyed by upper-cased NameRef; every entry is also in
        /// classesRegister.
        /// </summary>
        private static Dictionary<string, ITCInfosClass> MainClassesDictionnary = new Dictionary<string, ITCInfosClass>();
        #endregion

        #region Method

        /// <summary>
        /// Trouver une class enregistrer
        /// </summary>
        /// <param name="nameref">Code de référence</param>
        /// <returns>La classe si trouvé ou NULL</returns>
        private static ITCInfosClass FindClass(string nameref)
        {
            // The key is trimmed and upper-cased here, so " abc " and "ABC" find the same entry.
            ITCInfosClass inforef = null;
            if (classesRegister.TryGetValue(STRUtils.TrimUpperCase(nameref), out inforef))
                return inforef;

            return null;
        }

        /// <summary>
        /// Teste si la classe est enregistrée
        /// </summary>
        /// <param name="code">code de référence de la classe</param>
        /// <returns>True La class est enregistrée</returns>
        public static bool IsRegister(int code)
        {
            // An integer code is looked up through its string form, so code 42 and nameref "42"
            // share one entry.
            return classesRegister.ContainsKey(STRUtils.IntToStr(code));
        }

        /// <summary>
        /// Teste si la classe est enregistrée
        /// </summary>
        /// <param name="nameref">Code de référence de la classe</param>
        /// <returns>True La class est enregistrée</returns>
        public static bool IsRegister(string nameref)
        {
            // A null or empty name is reported as not registered instead of reaching ContainsKey,
            // which would throw on null.
            return STRUtils.IsNullOrEmpty(nameref) ? false : classesRegister.ContainsKey(STRUtils.UpperCase(STRUtils.Trim(nameref)));
        }
        #endregion


        #region Properties
        public static ITCInfosClass MainClass
        {
            get { return mainclasse; }
        }

        public static int Count
        {
            get { return classesRegister.Count; }
        }

        /// <summary>
        /// Retourne la liste des infosclass référencé
        /// </summary>
        public static List<ITCInfosClass> InfosClasseRegister
        {
            // Returns a new list on each call, so callers can change it without touching the
            // registry.
            get { return new List<ITCInfosClass>(classesRegister.Values); }
        }

        #endregion



        /// <summary>
        /// Gets the main class.
        /// </summary>
        /// <param name="key">The key.</param>
        public static ITCInfosClass GetMainClass(string key)
        {
            // An empty dictionary throws rather than returning null, so asking before any main
            // class is registered is an error, while an unknown key on a filled dictionary gives
            // null.
            if ((MainClassesDictionnary != null) && (MainClassesDictionnary.Count > 0))
            {
                // The key is used as given: callers must pass it upper-cased, because entries are
                // stored that way.
                if (MainClassesDictionnary.ContainsKey(key))
                {
                    return MainClassesDictionnary[key];
                }
            }
            else
                throw new ITCArgNullException("maininfosclass");
            return null;
        }

        public static void RegisterClassMainClass(ITCInfosClass maininfosclass)
        {

            if (MainClassesDictionnary == null)
                MainClassesDictionnary = new Dictionary<string, ITCInfosClass>();
            if (maininfosclass != null)
            {
                // Registered first so that a duplicate name throws before mainclasse is replaced.
                RegisterClass(maininfosclass);
                // Only the last main class registered is kept here; earlier ones stay reachable
                // through GetMainClass.
                mainclasse = maininfosclass;
                if (!MainClassesDictionnary.ContainsKey(STRUtils.UpperCase(maininfosclass.NameRef)))
                    MainClassesDictionnary.Add(STRUtils.UpperCase(maininfosclass.NameRef), maininfosclass);
            }
            else
                throw new ITCArgNullException("maininfosclass");
        }

        /// <summary>
        /// Référencement rapide d'une classe
        /// </summary>
        /// <param name="typeref">Type de la classe</param>
        /// <param name="nameref">Nom de la référence</param>
        /// <param name="titre">Titre de la classe</param>
        /// <param name="commentaire">Commentaire de la classe</param>
        /// <returns>Les infos de la référence</returns>
        public static ITCInfosClass RegisterClass(Type typeref, string nameref, string titre, string commentaire)
        {
            _ITCInfosClass infos = new _ITCInfosClass(nameref, titre, commentaire, typeref);
            RegisterClass(infos);
            return infos;
        }


        /// <summary>
        /// Référencement rapide d'une classe
        /// </summary>
        /// <param name="typeref">Type de la classe</param>
        /// <param name="nameref">Nom de la référence</param>
        /// <returns>Les infos de la référence</returns>
        public static ITCInfosClass RegisterClass(Type typeref, string nameref)
        {
            _ITCInfosClass infos = new _ITCInfosClass(nameref, typeref);
            RegisterClass(infos);
            return infos;
        }


        /// <summary>
        /// Référencement d'une classe
        /// </summary>
        /// <param name="infosclass">Classe référencée</param>
        public static void RegisterClass(ITCInfosClass infosclass)
        {
            if (infosclass == null)
                throw new ITCArgNullException("infosclass");
            // IsRegister trims the name but the Add below only upper-cases it, so a name with
            // outer spaces is stored under a key that lookups, which trim, never hit.
            if(!IsRegister(infosclass.NameRef))
            {
                // Marks the entry as held in the application-wide registry.
                infosclass._IsGlobalRefClass = true;
                classesRegister.Add(STRUtils.UpperCase(infosclass.NameRef), infosclass);
            }
            else
                throw new ITCArgumentException(ITCRegisterClass.DuplicRef, ITCRegisterClass.RefIMP);
                            
        }

        /// <summary>
        /// Dé-référencement d'une classe
        /// </summary>
        /// <param name="namerefclass">code de référence de la classe</param>
        public static void UnRegisterClass(string namerefclass)
        {
            UnRegisterClass(namerefclass, true);
        }


        /// <summary>
        /// Dé-référencement d'une classe
        /// </summary>
        /// <param name="namerefclass">code de référence de la classe</param>
        public static void UnRegisterClass(string namerefclass,bool free)
        {
            // Only removal takes this lock; registration and lookups do not.
            lock (typeof(ITCRegisterClass))
                if (IsRegister(namerefclass))
                {
                    string key = STRUtils.UpperCase(STRUtils.Trim(namerefclass));
                    ITCInfosClass inforef = classesRegister[key];
                    // Dispose runs in finally, so when free is true the entry is released even if
                    // Remove throws.
                    try
                    {
                        classesRegister.Remove(key);

                    }
                    finally
                    {
                        if (free)
                            inforef.Dispose();
                    }
                }
                else
                    throw new ArgumentException(ITCRegisterClass.DelImp, "Classe non référencée : " + namerefclass);
            
        }

        /// <summary>
        /// Dé-référencement d'une classe
        /// </summary>
        /// <param name="code">code de référence de la classe</param>
        public static void UnRegisterClass(int code)
        {
            UnRegisterClass(code, true);
        }

        /// <summary>
        /// Dé-référencement d'une classe
        /// </summary>
        /// <param name="code">code de référence de la classe</param>
        public static void UnRegisterClass(int code, bool free)
        {
            UnRegisterClass(STRUtils.IntToStr(code), free);
        }
        /// <summary>
        /// Retourne la liste des classes
        /// </summary>
        /// <typeparam name="T">Type de sortie</typeparam>
        /// <param name="inherited">Inclure les descendants</param>
        /// <returns>un tableau d'objet compatible avec le type "Type" enregistré.</returns>
        public static T[] GetTypeInfosClass<T>(bool inherited)
        {

            Type typelookfor = typeof(T);
            List<T> lt = new List<T>(classesRegister.Count);
            foreach (var key in classesRegister)
            {
                if (inherited)
                {
                    // With inherited set, entries whose class matches T through ClassUtils.ClassIs
                    // are kept; otherwise only exact runtime type matches.
                    if (ClassUtils.ClassIs(typelookfor, key.Value))
                        lt.Add((T)(object)key.Value);
                }
                else
                    if (typelookfor == key.Value.GetType())
                        lt.Add((T)(object)key.Value);

            }

            return lt.ToArray();

        }
        public static List<ITCInfosClass> Get_InfosClasseRegister()
        {
            return InfosClasseRegister;
        }

        /// <summary>
        /// Retourne la liste des Classes association du type "type"
        /// </summary>
        public static ITCInfosClass[] GetInfosClass(Type type, bool inherited)
        {
            if (inherited)
            {
                List<ITCInfosClass> it = new List<ITCInfosClass>();
                foreach (var key in classesRegister)
                {
                    if (ClassUtils.ClassIs(type, key.Value))
                        it.Add(key.Value);

                }

                return it.ToArray();
            }
            else
                return GetInfosClass(type);

        }

        /// <summary>
        /// Retourne la liste des infos de classes enregistrées dont le type
        /// correspond à celui demandé
        /// </summary>
        public static ITCInfosClass[] GetInfosClass(Type type)
        {
            List<ITCInfosClass> it = new List<ITCInfosClass>();
            foreach (var key in classesRegister)
            {
                // Compares the runtime type of the info entry itself, not its TypeClass.
                if (key.Value.GetType() == type)
                    it.Add(key.Value);

            }
            return it.ToArray();
        }

        /// <summary>
        /// Retourne les informations d'une classe enregistrée
        /// </summary>
        public static ITCInfosClass GetRefClass(string nameref)
        {
            return FindClass(nameref);
        }


        /// <summary>
        /// Retourne les informations d'une classe enregistrée
        /// </summary>
        public static ITCInfosClass GetRefClass(int code)
        {
            return GetRefClass(STRUtils.IntToStr(code));
        }
        #region Instanciation à partir du namespace & code

        public static object CreateClassRef(int code)
        {
            return CreateClassRef(STRUtils.IntToStr(code));
        }

        public static object CreateClassRef(int code, object param)
        {
            return CreateClassRef(STRUtils.IntToStr(code), param);
        }


        public static object CreateClassRef(string nameref)
        {
            if (STRUtils.IsNullOrWhiteSpace(nameref))
                throw new ITCArgumentException("nameref not defined");
            // An unregistered name gives null here, which is turned into
            // NoRegistryInfosClassException below.
            ITCInfosClass infosClass = GetRefClass(nameref);

            if (infosClass == null)
            {
                throw new NoRegistryInfosClassException("Not found: " + nameref);
            }

            return infosClass.NewInstance();
        }


        /// <summary>
        /// Create an instance
        /// </summary>
        /// <param name="nameref">Nom de la référence</param>
        /// <param name="param">Constructor Argunment </param>
        public static object CreateClassRef(string nameref, object param)
        {
            if (STRUtils.IsNullOrWhiteSpace(nameref))
                throw new ITCArgumentException("nameref not defined");
            ITCInfosClass infosClass = GetRefClass(nameref);

            if (infosClass == null)
            {
                throw new NoRegistryInfosClassException("Not found: "+nameref);
            }

            // The base ITCInfosClass.NewInstance(object) always throws, so this succeeds only if
            // infosClass's runtime type provides its own version.
            return infosClass.NewInstance(param);
        }
        #endregion
    }

}
