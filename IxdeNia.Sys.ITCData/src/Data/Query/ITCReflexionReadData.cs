/*
 * Copies database rows into objects through the field maps of a mapped class. A generic factory
 * builds a provider for a given mapped class and reports a failed construction as either a
 * null-argument error or a wrapped factory error. The reflection provider reads or writes one
 * field by resolving its name against the root class. For a whole record, it sets each field map
 * from the reader column of the same name, then passes the reader to the class's join maps. When
 * the result holds readers for several classes, it climbs from the root class through its
 * cascade-select base classes and fills the same object from each class's reader.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    /// <summary>
    /// Exception levée si une erreur survient lors de la création d'une instance de IITCFactoryProviderReadData.
    /// </summary>
    [Serializable]
    public class FactoryProviderReadDataException : ITCException
    {
        public FactoryProviderReadDataException() { }
        public FactoryProviderReadDataException(string message) : base(message) { }
        public FactoryProviderReadDataException(string message, Exception inner) : base(message, inner) { }
        protected FactoryProviderReadDataException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }


    /// <summary>
    /// Classe abstraite servant de base aux ProviderReadData.
    /// </summary>
    public abstract class ITCAbstractProviderReadData : ITCObject, GMap.Interfaces.IITCProviderReadData
    {
       
        /// <summary>
        /// Assigned once in the constructor and never changed afterwards.
        /// </summary>
        private Data.Classes.ITCMapClasse _RootMapClasse;

        /// <summary>
        /// Classe mappée objet-relationnelle racine du provider.
        /// </summary>
        public Data.Classes.ITCMapClasse RootMapClasse
        {
            get
            {
                return this._RootMapClasse;
            }
        }

        /// <summary>
        /// Get and set both use this, so the binding flags decide which map entries a name can
        /// match.
        /// </summary>
        protected IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp FindMapItemObjet(string fieldName, GMap.Interfaces.BindingMapClasseFlags binding)
        {
            return RootMapClasse.FindMapObject(fieldName, binding);
        }


        /// <summary>
        /// Créer une instance de la classe ITCAbstractProviderReadData.
        /// </summary>
        /// <param name="in_RootMapClasse">La classe mappée objet-relationnelle racine du provider.</param>
        protected ITCAbstractProviderReadData(Data.Classes.ITCMapClasse in_RootMapClasse)
        {
            this._RootMapClasse = in_RootMapClasse;
        }
         
        public abstract void SetValue(object in_OM, string in_Name, object in_Value, Data.GMap.Interfaces.BindingMapClasseFlags mode);
        public abstract object GetValue(object in_OM, string in_Name, Data.GMap.Interfaces.BindingMapClasseFlags mode);
        public abstract void SetValues(object in_OM, Data.GMap.Interfaces.IITCResultDataReader in_ResultData);
         
    }

    /// <summary>
    /// Classe abstraite générique fabrique d'une instance de class implémentant l'interface IITCProviderReadData.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [CLSCompliant(false)]
    public class ITCFactoryProviderReadData<T> : ITCObject, GMap.Interfaces.IITCFactoryProviderReadData
        where T : ITCAbstractProviderReadData
    {
        public virtual GMap.Interfaces.IITCProviderReadData NewProvider(Data.Classes.ITCMapClasse in_MapClasse)
        {
            try
            {
                // Builds T through a constructor that takes the mapped class.
                return ClassUtils.NewInstance<T>(in_MapClasse);
            }
            catch (Exception e)
            {
                // A null map is checked only after construction fails. It becomes an argument
                // error because the message below needs in_MapClasse.MapType.
                if (in_MapClasse == null)
                {
                    throw new ITCArgNullException("in_MapClasse à null!");
                }
                throw new FactoryProviderReadDataException(STRUtils.Format("Impossible de créer le provider {0}, pour la classe mappée {1}", typeof(T).FullName, in_MapClasse.MapType.FullName), e);
            }
        }
    }


    /// <summary>
    /// Class scellée permettant la lecture de pourvoir d'un DataReader/DataTable dans un objet en utilisant la réflexion.
    /// </summary>
	public sealed class ITCReflexionReadData : ITCAbstractProviderReadData
	{
		/// <summary>
		/// Créer une instance de la classe ITCReflexionReadData
		/// </summary>
        public ITCReflexionReadData(Data.Classes.ITCMapClasse in_RootMapClasse)
            : base(in_RootMapClasse)
		{
        }
        
        public override void SetValue(object in_OM, string in_Name, object in_Value, GMap.Interfaces.BindingMapClasseFlags mode)
        {
            // The incoming name goes through BuildIdentifMap before the lookup, and GetValue does
            // the same.
            string name = GMap.Utils.MapClassUtils.BuildIdentifMap(in_Name);
            this.FindMapItemObjet(name, mode).SetValue(in_OM, in_Value);
        }

        public override object GetValue(object in_OM, string in_Name, GMap.Interfaces.BindingMapClasseFlags mode)
        {
            string name = GMap.Utils.MapClassUtils.BuildIdentifMap(in_Name);
            return this.FindMapItemObjet(name, mode).GetValue(in_OM);
        }

        /// <summary>
        /// Fills one object from one reader using the fields of one mapped class, without walking
        /// its base classes.
        /// </summary>
        void SetValues(object in_OM, Data.Classes.ITCMapClasse in_MapClasse, System.Data.IDataReader in_Datas)
        {
            try
            {
                foreach (Data.GMap.Interfaces.IITCMapChamp mi in in_MapClasse)
                {
                    // Each field map reads the reader column whose name matches mi.Name.
                    mi.SetValue(in_OM, in_Datas[mi.Name]);
                }

                // Join maps run after the plain fields, from the same reader.
                in_MapClasse.JointuresMaps.SetValues(in_OM, in_Datas);
            }
            catch (Exception e)
            {
                // A null target object is reported as an argument error. Any other failure is
                // wrapped, with the original message appended.
                if (in_OM == null)
                {
                    throw new ITCArgNullException("in_OM à null!");
                }
                else
                {
                    throw new ReflexionProviderReadDataException("Erreur lors de l'écriture des données : " + e.Message, e);
                }
            }

            
        }
        
        public override void SetValues(object in_OM, GMap.Interfaces.IITCResultDataReader in_ResultData)
        {
            // Rupture means the result holds more than one reader, one for each mapped class.
            if (in_ResultData.Rupture)
            {
                Data.Classes.ITCMapClasse classRuptu = this.RootMapClasse;
                while (classRuptu != null)
                {
                    SetValues(in_OM, classRuptu, in_ResultData[classRuptu]);
                    // Example: if root B overrides A with a cascade select, B's reader fills B's
                    // fields, then A's reader fills A's fields on the same object. The walk stops
                    // at a class that is not an override or whose cascade mode is not a select.
                    if (classRuptu.IsOverride && GMap.Utils.MapClassUtils.IsCascadeSelect(classRuptu.InfosMapClasseOverride.ModeCascade))
                        classRuptu = classRuptu.InfosMapClasseOverride.BaseMapClasse;
                    else
                        classRuptu = null;
                }
            }
            else
            {
                // A single reader, keyed by the root class.
                SetValues(in_OM, this.RootMapClasse, in_ResultData[this.RootMapClasse]);
            }
        }
    }
}
