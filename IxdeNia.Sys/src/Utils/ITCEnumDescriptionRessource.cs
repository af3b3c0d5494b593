/*
 * Builds a read-only list with one IITCEnumInformation per member of an enum type and searches it.
 * ITCBuilderEnumValues reflects over the enum's public static fields, parses each name to its
 * boxed value, and asks a factory for the item. The builder acts as its own factory unless the
 * caller supplies one, and the finished list is handed to the ITCReadOnlyCollection base. Lookups
 * and PackBrowsable work through small predicate helpers. For example, an enum with members A and
 * B, with B marked [Browsable(false)], yields two items, and PackBrowsable then leaves only A.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys.Ressources;

namespace IxdeNia.Sys.Utils
{
    public class ITCProviderEnumDescriptionRessource
    {      
    }

    public abstract class ITCAbsttractEnumValues<ENUM, T> : IxdeNia.Sys.ITCCollection.ITCReadOnlyCollection<T>, IITCEnumValues<T> where T : IITCEnumInformation
    {
        /// <summary>
        /// Makes PackBrowsable run its removal only once per instance.
        /// </summary>
        private bool isPackBrowsable = false;

        /// <summary>
        /// Matching uses the boxed enum's Equals, which also compares types, so passing the
        /// underlying integer instead of the enum value does not match.
        /// </summary>
        public T FindByValue(Object value)
        {
            using (ITCFindValue<T> helper = new ITCFindValue<T>(this, value))
            {
                return helper.Find();
            }
        }

        public T FindByLibelle(string libelle)
        {
            using (ITCFindLibelle<T> helper = new ITCFindLibelle<T>(this, libelle))
            {
                return helper.Find();
            }
        }

        /// <summary>
        /// Output order follows the collection, which is the order returned by GetFields when the
        /// list was built; ToArrayValue below uses the same order.
        /// </summary>
        public string[] ToArrayLibelle()
        {
            string[] retour = new string[Count];
            for (int i = 0; i < Count; i++)
            {
                retour[i] = this[i].Libelle;
            }
            return retour;
        }
        public Object[] ToArrayValue()
        {
            Object[] retour = new Object[Count];
            for (int i = 0; i < Count; i++)
            {
                retour[i] = this[i].Value;
            }
            return retour;
        }

        /// <summary>
        /// enleve les items non browsable pour navigation ulterieur en les tranformant en lecture seul
        /// </summary>
        public void PackBrowsable()
        {
            if (!isPackBrowsable)
            {
                // Non-browsable items are first gathered into an array and removed afterwards, so
                // the collection is not changed while the helper walks it.
                T[] _toRemove = null;
                using (ITCRemoveValueNotBrowsable<T> helper = new ITCRemoveValueNotBrowsable<T>(this))
                {
                    _toRemove = helper.FindAll();
                }
                if (CollectionUtils.IsElementArray(_toRemove))
                {
                    foreach (T teRemove in _toRemove)
                    {
                        ReadOnlyList.Remove(teRemove);
                    }
                    // The removed items are disposed after removal, so references to them obtained
                    // earlier must not be used afterwards.
                    CollectionUtils.DisposeAll<T>(_toRemove);
                }
                isPackBrowsable = true;
            }
        }

        /// <summary>
        /// Uses the caller's factory to build each item; the parameterless form below makes the
        /// builder its own factory. Both list the members of ENUM.
        /// </summary>
        protected ITCAbsttractEnumValues(IITCFactoryEnumInformation in_Factory)
            : base(new ITCBuilderEnumValues<ENUM, T>(in_Factory))
        { }

        protected ITCAbsttractEnumValues()
            : base(new ITCBuilderEnumValues<ENUM, T>())
        { }

        /// <summary>
        /// Lists the members of the given type rather than of ENUM, using the builder as factory.
        /// </summary>
        protected internal ITCAbsttractEnumValues(Type typeOfEnum)
            : base(new ITCBuilderEnumValues<ENUM, T>(typeOfEnum))
        { }

        private sealed class ITCRemoveValueNotBrowsable<ITEM> : IxdeNia.Sys.ITCCollection.ITCGeneric.ITCAbstractPredicate<ITEM, bool>
           where ITEM : IITCEnumInformation
        {
            protected override bool FctPredicate(ITEM val)
            {
                return val.IsBrowsable == this.Value;
            }

            /// <summary>
            /// Passing false as the predicate value makes FctPredicate match the items whose
            /// IsBrowsable is false.
            /// </summary>
            public ITCRemoveValueNotBrowsable(IEnumerable<ITEM> enumValues)
                : base(false, enumValues)
            { }
        }


        


        private sealed class ITCFindLibelle<ITEM> : IxdeNia.Sys.ITCCollection.ITCGeneric.ITCAbstractPredicate<ITEM, string>
            where ITEM : IITCEnumInformation
        {
            public ITCFindLibelle(IEnumerable<ITEM> enumValues, string libelle)
                : base(libelle, enumValues)
            { }

            protected override bool FctPredicate(ITEM val)
            {
                return STRUtils.IdemTEXT(val.Libelle, Value);
            }
        }

        private sealed class ITCFindValue<ITEM> : IxdeNia.Sys.ITCCollection.ITCGeneric.ITCAbstractPredicate<ITEM, object>
            where ITEM : IITCEnumInformation
        {
            public ITCFindValue(IEnumerable<ITEM> enumValues, object value)
                : base(value, enumValues)
            { }

            protected override bool FctPredicate(ITEM val)
            {
                // Calls Equals on the stored value, so each item's Value must be non-null.
                return val.Value.Equals(this.Value);
            }
        }
    }

    /// <summary>
    /// Collects the items in a List and, through IITCFactoryEnumInformation, can also serve as the
    /// default item factory.
    /// </summary>
    internal sealed class ITCBuilderEnumValues<ENUM, T> : List<T>, IITCEnumValues<T>, IITCFactoryEnumInformation
    where T : IITCEnumInformation
    {
        /// <summary>
        /// The capacity is preset to the number of public static fields, which for an enum are
        /// exactly its members. Each result is cast to T, so the factory must return objects of
        /// type T. A type that is not an enum raises EnumInvalideTypeException.
        /// </summary>
        void AddItems(Type in_TypofEnum,  IITCFactoryEnumInformation in_Factory)
        {
            if (in_TypofEnum.IsEnum)
            {
                FieldInfo[] temp = in_TypofEnum.GetFields(BindingFlags.Static | BindingFlags.Public);
                Capacity = temp.Length;
                foreach (FieldInfo val in temp)
                {
                    // Parsing the field name returns the boxed value typed as the enum itself, not
                    // as its underlying integer.
                    Object currentValue = Enum.Parse(in_TypofEnum, val.Name);
                    base.Add((T)in_Factory.BuildEnumDescription(in_TypofEnum, currentValue, val));
                }
            }
            else
            {
                throw new EnumInvalideTypeException(typeof(ENUM).FullName + " n'est pas un énumérateur!");
            }
        }

        internal ITCBuilderEnumValues(Type typeOfEnum)
        {
            AddItems(typeOfEnum, this);
        }

        internal ITCBuilderEnumValues(Type typeOfEnum, IITCFactoryEnumInformation in_Factory)
        {
            AddItems(typeOfEnum, in_Factory);
        }

        public ITCBuilderEnumValues()
        {
            AddItems(typeof(ENUM), this);
        }

        public ITCBuilderEnumValues(IITCFactoryEnumInformation in_Factory)
        {
            AddItems(typeof(ENUM), in_Factory);
        }

        /// <summary>
        /// A member without a BrowsableAttribute is treated as browsable. The item is always an
        /// ITCEnumInformation, so with this factory T must accept that class, as ITCEnumValues
        /// does.
        /// </summary>
        public IITCEnumInformation BuildEnumDescription(Type in_TypofEnum, Object in_Value, FieldInfo fieldInfo)
        {
            var temp = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<System.ComponentModel.BrowsableAttribute, FieldInfo>(fieldInfo, true);
            return new ITCEnumInformation(in_TypofEnum, in_Value, temp != null ? temp.Browsable : true);
            
        }
    }
}
