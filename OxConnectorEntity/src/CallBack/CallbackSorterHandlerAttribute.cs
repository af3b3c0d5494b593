/*
 * Factory attribute that names a sorter type for a class, either by Type or by full type name.
 * NewSorter casts the instance produced by the base factory to ICallbackSorterHandler. Inherited
 * is true, so subclasses of a tagged class get the same sorter.
 */
using System;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.AOP;
using Ox.Sys.ModelException;
using OxConnectorEntity.Helpers;


namespace OxConnectorEntity.CallBack
{
    [AttributeUsage(AttributeTargets.Class
                , AllowMultiple = false
                
                , Inherited = true)]
    public sealed class CallbackSorterHandlerAttribute
        : ITCAbstractFactoryAttribute
    {        
        public ICallbackSorterHandler NewSorter()
        {
            return (ICallbackSorterHandler)this.ManufacturedInstance;
        }
        private static readonly Type _CallbackSorterHandlerContract = typeof(ICallbackSorterHandler);
        public static Type CallbackSorterHandlerContract
        {
            get { return _CallbackSorterHandlerContract; }
        }


        /// <summary>
        /// Reports ICallbackSorterHandler as the contract the manufactured instance is expected to
        /// implement.
        /// </summary>
        public override Type ContratManufacturedInstance
        {
            get { return _CallbackSorterHandlerContract; }
        }
       
        public CallbackSorterHandlerAttribute(Type in_TypeOf)
            : base(in_TypeOf)           
        {
        }
        public CallbackSorterHandlerAttribute(string fullNameType, bool in_IgnoreCase)
            : base(fullNameType, in_IgnoreCase)
        {            
        }
    }
}
