using System;
using IxdeNia.Sys;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Cet attribut permet de définir une méthode comme une action utilisable au travers d'un contrôle
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited=true, AllowMultiple=false)]
    public class ITCVerbComponentAttribute : ITCBaseAttribute
    {
        /// <summary>
        /// Both values are plain stored settings with no validation. Uid stays null and
        /// InvokeMethod false unless they are set where the attribute is applied.
        /// </summary>
        private string uid;
        private bool invokeMethod;

        /// <summary>
        /// Cet attribut indique si on doit appeler la méthode spécifié dans un code généré après l'initialisation
        /// </summary>
        /// <seealso cref="IITCVerbComponentAttribute.InvokeMethod"/>
        public bool InvokeMethod
        {
            get
            {
                return invokeMethod;
            }
            set
            {
                invokeMethod = value;
            }
        }

        /// <seealso cref="IITCVerbComponentAttribute.Uid"/>
        public string Uid
        {
            get
            {
                return uid;
            }
            set
            {
                uid = value;
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ITCVerbComponentAttribute()
        {
            
        }
    }
}
