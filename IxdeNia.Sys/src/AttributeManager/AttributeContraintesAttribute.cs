/*
 * Marks an attribute interface with the usage rules its attributes should follow: valid targets,
 * whether several may be applied and whether they are inherited. A ContraintesTargets flag set
 * says which of those rules count. ITCInfosAttributeManager looks it up on its generic interface
 * type, with inheritance, and copies the first instance's values.
 */
using System;

namespace IxdeNia.Sys.AttributeManager
{
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class AttributeContraintesAttribute : ITCBaseAttribute
    {

        public ContraintesTargets Contraintes
        {
            get
            {
                return _Contraintes;
            }
            set
            {
                _Contraintes = value;
            }
        }

        /// <summary>
        /// ValidOn can only be set here. AllowMultiple starts false and Inherited starts true.
        /// </summary>
        public AttributeContraintesAttribute(AttributeTargets validOn)
        {
            _ValidOn = validOn;
        }

        public bool AllowMultiple
        {
            get
            {
                return _AllowMultiple;
            }
            set
            {
                _AllowMultiple = value;
            }
        }

        public bool Inherited
        {
            get
            {
                return _Inherited;
            }
            set
            {
                _Inherited = value;
            }
        }

        public AttributeTargets ValidOn
        {
            get
            {
                return _ValidOn;
            }
        }

        private bool _Inherited = true;
        private bool _AllowMultiple;
        private AttributeTargets _ValidOn;
        /// <summary>
        /// Defaults to AllowMultiple and ValidOn only, so the manager's IsContrainteInherited is
        /// false unless Contraintes is set.
        /// </summary>
        private ContraintesTargets _Contraintes = (ContraintesTargets.AllowMultiple | ContraintesTargets.ValidOn);
    }
}
