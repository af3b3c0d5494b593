/*
 * Base for mail link commands: the constructor stores the name and passes it, with the shared
 * comparer, to the identity base, while subclasses supply formatting, validation, the empty rule
 * and the final value text.
 */
using System;
using System.Diagnostics;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Network.EMail
{
    [DebuggerDisplay("Name={Name};")]
    [Serializable]
    public abstract class AbstractractMAPICommand : ITCReflection.ITCIdentifInstanceComparer<string, IMAPICommand>, IMAPICommand
    {
        private string _Name;

        public abstract string Format(string value);

        public abstract void Validate(string value);

        public abstract bool AllowEmpty { get; }

        public abstract string GetValue(string value);

        protected AbstractractMAPICommand(string name)
            : base(name, comparer, false)
        {
            _Name = name;
        }

        public string Name
        {
            get
            {
                return _Name;
            }
        }

        public virtual int MaxLength
        {
            get
            {
                return 255;
            }
        }
        /// <summary>
        /// Static initializers run before any instance constructor, so this is already set when the
        /// base constructor call receives it.
        /// </summary>
        static IITCObjectComparer<string> comparer = new ITCInsensitiveStringComparer();
    }
}
