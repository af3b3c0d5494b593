/*
 * Builds configuration validators that delegate to a public static method found by reflection. The
 * abstract base looks up the method named by DoCallbackMethodName on MethodeType and caches it as
 * an ITCValidatorCallback. Each ValidatorInstance read wraps that delegate in a fresh
 * ITCCallbackValidator. ITCCallbackValidatorAttribute supplies the name through its settable
 * CallbackMethodName. Changing either MethodeType or CallbackMethodName clears the cache, so the
 * next read resolves the method again.
 */
using System;
using System.Configuration;
using System.Reflection;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    #region ***** AbstractCallbackValidatorAttribute *****
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class AbstractCallbackValidatorAttribute : ConfigurationValidatorAttribute
    {
        /// <summary>
        /// Cached bound callback; null means it has not been resolved yet or a setter has
        /// invalidated it.
        /// </summary>
        private ITCValidatorCallback _CallbackMethod;
        private Type _MethodeType;

        /// <summary>
        /// Name looked up on MethodeType; with nothing cached, a null or empty name makes
        /// ValidatorInstance throw.
        /// </summary>
        protected internal abstract string DoCallbackMethodName { get; }

        protected internal AbstractCallbackValidatorAttribute()
        {
        }

        public virtual Type MethodeType
        {
            get { return this._MethodeType; }
            set
            {
                _MethodeType = value;
                _CallbackMethod = null; //force au prochain appel d'actule cette valeur
            }
        }

        public override ConfigurationValidatorBase ValidatorInstance
        {
            get
            {
                if (_CallbackMethod == null)
                {
                    // MethodeType is only required while nothing is cached.
                    if (this._MethodeType == null)
                        throw new ITCArgNullException("MethodeType");
                    if (!STRUtils.IsNullOrEmpty(DoCallbackMethodName))
                    {
                        // Only public static methods match; overloads sharing the name make
                        // GetMethod throw AmbiguousMatchException.
                        MethodInfo m = _MethodeType.GetMethod(DoCallbackMethodName, BindingFlags.Static | BindingFlags.Public);
                        if (m != null)
                        {
                            ParameterInfo[] parms = m.GetParameters();
                            // The method must take exactly one parameter of type object; any other
                            // signature leaves the cache empty and ends in the not-found exception
                            // below.
                            if (parms.Length == 1 && parms[0].ParameterType == typeof(object))
                                this._CallbackMethod = (ITCValidatorCallback)Delegate.CreateDelegate(typeof(ITCValidatorCallback), m);
                        }
                    }
                }
                if (this._CallbackMethod == null)
                    throw new ITCArgNullException("La méthode " + DoCallbackMethodName + " n'a pas été trouvée!");
                // The cached delegate is reused, but each read returns a new validator with no
                // target type, so its CanValidate accepts any type.
                return new ITCCallbackValidator(_CallbackMethod);
            }
        }

        protected internal void SetNullCallbackMethod()
        {
            _CallbackMethod = null;
        }
    }
    #endregion
    #region ***** ITCCallbackValidatorAttribute *****
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ITCCallbackValidatorAttribute : AbstractCallbackValidatorAttribute
    {
        private string _CallbackMethodName;

        protected internal override string DoCallbackMethodName
        {
            get { return this._CallbackMethodName; }
        }

        public string CallbackMethodName
        {
            get { return this._CallbackMethodName; }
            set
            {
                this._CallbackMethodName = value;
                SetNullCallbackMethod();    //force au prochain appel d'actule cette valeur
            }
        }

        public ITCCallbackValidatorAttribute()
            : base()
        {
        }
    }
    #endregion
}
