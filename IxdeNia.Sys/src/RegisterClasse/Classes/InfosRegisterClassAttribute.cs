/*
 * Abstract attribute for assemblies, classes or interfaces that declares a registration under
 * NameRef; a subclass builds the ITCInfosClass through NewInfosClass, and IsMainClasse makes the
 * registry store it as the main class too.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.RegisterClasse.Classes
{
    [
    NoRegisterType,
    AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Interface , AllowMultiple = true, Inherited = true)]
    public abstract class InfosRegisterClassAttribute : ITCBaseAttribute
    {
        private bool isMainClasse;
        private string nameRef;

        private string titre = String.Empty;
        private string commentaire = String.Empty;

       
        /// <summary>
        /// The controller passes the decorated type here, or null when the attribute sits on an
        /// assembly.
        /// </summary>
        public abstract ITCInfosClass NewInfosClass(Type type);

        public bool IsMainClasse { get => isMainClasse; set => isMainClasse = value; }
        public string NameRef
        {
            get { return this.nameRef; }
        }

        public string Titre
        {
            get { return this.titre; }
            set { this.titre = value; }
        }

        public string Commentaire
        {
            get { return this.commentaire; }
            set { this.commentaire = value; }
        }


        protected InfosRegisterClassAttribute(String _NameRef)
        {
            this.nameRef = _NameRef;
        }

        /// <summary>
        /// A numeric code becomes its ToString text, so code 42 gives NameRef "42".
        /// </summary>
        protected InfosRegisterClassAttribute(int _Code) :
            this(_Code.ToString())
        { }
    }
}
