/*
 * Abstract validator base: subclasses say which types they accept through CanValidate and check a
 * value in Validate.
 */
using System;

namespace IxdeNia.Sys.ComposantModel
{
    [Serializable]
    public abstract class ITCAbstractValidator : ITCObject, IITCValidator
    {
        public abstract bool CanValidate(Type type);
        public abstract void Validate(object value);
    }
}
