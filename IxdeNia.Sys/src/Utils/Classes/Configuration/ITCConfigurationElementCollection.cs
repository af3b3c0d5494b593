/*
 * Typed base for configuration element collections holding elements of type T. The element type is
 * captured as typeof(T) at construction and used both to create new elements and to check item
 * types; subclasses only provide the key for a T. Public Add, Remove, Clear and the indexer wrap
 * the ConfigurationElementCollection Base methods. The explicit interface members forward to these
 * virtual members, so subclass overrides also apply through the interface.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using IxdeNia.Sys.Config;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public abstract class ITCConfigurationElementCollection<T> : ITCConfigurationElementCollection, IITCConfigurationElementCollection<T> where T: ITCConfigurationElement 
    {
        private Type typeElement;

        protected abstract object GetElementKey(T element);

        protected override ConfigurationElement CreateNewElement()
        {
            // Elements read from configuration are created from typeElement, which is always
            // typeof(T).
            return (T)ClassUtils.NewInstance(this.typeElement);
        }

        public Type TypeElement
        {
            get { return this.typeElement; }
        }

        public new T this[int index]
        {
            get
            {
                return (T)BaseGet(index);
            }
            set
            {
                // Setting an index replaces the element: the existing one is removed first, then
                // the new one is inserted at the same position.
                if (BaseGet(index) != null)
                    BaseRemoveAt(index);
                BaseAdd(index, value);
            }
        }

        protected virtual bool Validate(object item)
        {
            if (item == null)
                throw new ITCArgNullException("Insrance à null!" + EnvironnementUtils.LigneCommande());
            // Requires an exact type match, so an instance of a subclass of T is rejected.
            if (item.GetType() != typeElement)
                throw new TypeLoadException(STRUtils.Format("L'instance du type {0} n'est pas autorisé! Type attendu {1}", new object[] {item.GetType().FullName, typeElement.FullName}));
            return true;

        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return this.GetElementKey((T)element);
        }

        public virtual T GetElementByKey(object key)
        {
            return (T)base.BaseGet(key);
        }

        public virtual void  Add(T item)
        {
            base.BaseAdd(item);
        }

        public virtual new void Clear()
        {
            base.BaseClear();
        }

        public virtual  void Remove(T item)
        {
            // Removal goes by the key computed from the item, so whichever element has that key is
            // removed, not necessarily the same instance.
            this.BaseRemove(this.GetElementKey(item));
        }
        protected ITCConfigurationElementCollection()
            : base()
        {
            this.typeElement = typeof(T);
        }

        #region IITCConfigurationElementCollection<T> Members

        void IITCConfigurationElementCollection<T>.Add(T item)
        {
            Add(item);
        }

        void IITCConfigurationElementCollection<T>.Clear()
        {
            Clear();
        }

        void IITCConfigurationElementCollection<T>.Remove(T item)
        {
            Remove(item);
        }

        T IITCConfigurationElementCollection<T>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = value;
            }
        }

        #endregion
    }
}
