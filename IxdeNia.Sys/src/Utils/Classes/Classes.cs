/*
 * Defines the exception raised with a function name by the class utilities, and a generic
 * read-only holder that binds a resource's data of type T to its name and the assembly it comes
 * from. The holder's three values are set once by the protected constructor and only read
 * afterwards, while each subclass supplies the resource type through TypeRessource.
 */
using System;
using System.Xml.Serialization;

using IxdeNia.Sys;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Utils.Classes
{
    [Serializable()]
    public class ClassUtilsException : ITCFonctionsException
    {
        public ClassUtilsException(string _FonctionName, string _Message, Exception _InnerException)
            : base(_FonctionName, _Message, _InnerException)
        {
        }
        /// <summary>
        /// Passes a null inner exception, so FonctionName and Message are set and InnerException
        /// stays null.
        /// </summary>
        public ClassUtilsException(string _FonctionName, string _Message)
            : base(_FonctionName, _Message, null)
        {
        }
        public ClassUtilsException() { }
        public ClassUtilsException(string message) : base(message) { }
        public ClassUtilsException(string message, Exception inner) : base(message, inner) { }
        protected ClassUtilsException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
    /// <summary>
    /// Subclasses must pass all three values to the constructor; there are no setters, so a holder
    /// never changes after creation.
    /// </summary>
    public abstract class ITCAbstractItemRessource<T> : ITCObject
    {
        public abstract ITCTypeRessource TypeRessource { get; }
        private string name;
        private System.Reflection.Assembly assembly;
        private T data;

        public string Name { get { return name; } }
        public System.Reflection.Assembly Assembly { get { return assembly; } }
        public T Data { get { return data; } }

        protected ITCAbstractItemRessource(T dataRessource,
                                    string ressourceName,
                                    System.Reflection.Assembly assemblyRessource)
        {
            name = ressourceName;
            assembly = assemblyRessource;
            data = dataRessource;
        }
    }
}
