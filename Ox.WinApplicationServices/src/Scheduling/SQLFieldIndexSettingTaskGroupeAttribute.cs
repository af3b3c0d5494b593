using System;
using Ox.Sys;
using Ox.Sys.OxServices.Scheduling;

namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// FR
    /// Cet attribut permet de spécifier les associations entre les propriétés de l'objet IOxSettingScheduleTask et les champs ECM.
    /// Il faut utiliser cet attribut associé à la classe marquée de l'attribut SQLDataIndexSettingGroupeAttribut.
    /// La propriété vers laquelle on associe le champ ECM sera stockée dans la table SettingIndiceField de ECM.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class SQLFieldIndexSettingTaskGroupeAttribute : OxBaseAttribute
    {        
        /// <summary>
        /// Fixed at construction, with no setter, so the index cannot change after the attribute is
        /// applied.
        /// </summary>
        private int index;
        private int defaultPosition;

        /// <summary>
        /// Settable as a named argument in the attribute usage, unlike Index.
        /// </summary>
        public int DefaultPosition
        {
            get { return defaultPosition; }
            set { defaultPosition = value; }
        }

        public int Index
        {
            get { return index; }
        }

        /// <summary>
        /// EN Constructor
        /// </summary>
        /// <param name="indice">FR indice représente l'index du champ ECM où les propriétés de ce champ seront stockées</param>
        public SQLFieldIndexSettingTaskGroupeAttribute(int indice)
        {
            this.index = indice;
        }
    }
}
