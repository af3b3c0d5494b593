/*
 * Attribute that attaches a handler to the delete queries of a class; one class may carry several,
 * and the controller looks them up for tr_Delete.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class HandlerQueryDeleteAttribute : AbstractHandlerQueryAttribute
    {
        public override ITCTypeRequete Commande { get { return ITCTypeRequete.tr_Delete; } }

        public HandlerQueryDeleteAttribute(string in_StrTypeHandlerQuery) : base(in_StrTypeHandlerQuery) { }

        public HandlerQueryDeleteAttribute(Type TypeHandlerQuery) : base(TypeHandlerQuery) { }




    }
}
