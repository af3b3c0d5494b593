/*
 * Event arguments that wrap a BindingSource and expose its DataSource as the entity, either
 * untyped or cast through ClassUtils.Cast; the service-call subclass differs only by its type.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System.Windows.Forms;

namespace DordeVel.UI
{
    public class EntityViewCallServiceEventArgs : EntityViewEventArgs
    {
        public EntityViewCallServiceEventArgs(BindingSource bindingSourceEntity)
            : base(bindingSourceEntity)
        { }
    }

    [Serializable]
    public class EntityViewEventArgs : ITCEventArgs
    {
        private BindingSource bindingSourceEntity;

        public BindingSource BindingSourceEntity
        {
            get { return bindingSourceEntity; }
        }

        /// <summary>
        /// Entity and GetEntity read DataSource on each call, so they follow later changes to the
        /// binding source.
        /// </summary>
        public object Entity
        {
            get { return this.bindingSourceEntity.DataSource; }
        }

        public T GetEntity<T>()
        {
            return ClassUtils.Cast<T>(this.bindingSourceEntity.DataSource);
        }

        internal EntityViewEventArgs(BindingSource bindingSourceEntity)
        {
            this.bindingSourceEntity = bindingSourceEntity;
        }
    }
}
