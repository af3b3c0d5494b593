/*
 * Base for attributes that name a converter type. The constructor checks that type against the
 * IITCConvertInstanceMap interface before storing it. NewConverter creates an instance of the
 * type, and NewArgs bundles a type and an instance with the command the subclass reports.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    public abstract class AbstractConvertInstanceMapAttribute : ITCBaseAttribute
    {
        private readonly Type newTypeClasseMappee;
        public abstract ITCTypeRequete Commande { get; }

        public Type NewTypeClasseMappee { get { return this.newTypeClasseMappee; } }

        internal ITCConvertInstanceMapArgs NewArgs(Type type, object instance)
        {
            return new ITCConvertInstanceMapArgs(type, instance, this.Commande);
        }
        internal IITCConvertInstanceMap NewConverter()
        {
            // The cast uses as, so an instance that does not implement the interface gives null
            // rather than an exception.
            return ClassUtils.NewInstance(NewTypeClasseMappee) as IITCConvertInstanceMap;
        }

        private AbstractConvertInstanceMapAttribute() { }

        protected AbstractConvertInstanceMapAttribute(Type newTypeClasseMappee)
        {
            ClassUtils.CheckInterface(newTypeClasseMappee, "IITCConvertInstanceMap", true);
            this.newTypeClasseMappee = newTypeClasseMappee;
        }

    }
}
