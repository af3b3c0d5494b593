/*
 * Base for managers tied to one attribute interface, the generic IAttribute. Construction records
 * typeof(IAttribute) and looks up AttributeContraintesAttribute on it with inheritance. It then
 * copies the first match's AllowMultiple, ValidOn, Inherited and Contraintes into private fields,
 * which the public properties return unchanged. The IsContrainte* properties each test one bit of
 * the copied Contraintes. Nothing updates these fields after construction.
 */
using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.AttributeManager
{
    public abstract class ITCInfosAttributeManager< IAttribute >
        where IAttribute : IITCAttribute
    {
        /// <summary>
        /// Each test masks one bit and compares it back. With the default Contraintes of
        /// AllowMultiple|ValidOn, this one is false and the next two are true.
        /// </summary>
        public Boolean          IsContrainteInherited    { get { return (_IAttributeContraintes & ContraintesTargets.Inherited    ) == ContraintesTargets.Inherited    ; } }
        public Boolean          IsContrainteAllowMultiple{ get { return (_IAttributeContraintes & ContraintesTargets.AllowMultiple) == ContraintesTargets.AllowMultiple; } }
        public Boolean          IsContrainteValidOn      { get { return (_IAttributeContraintes & ContraintesTargets.ValidOn      ) == ContraintesTargets.ValidOn      ; } }
        public ContraintesTargets IAttributeContraintes  { get { return _IAttributeContraintes; } }
        public String           FullNameTypeIAttribute   { get { return TypeIAttribute.FullName;} }
        public Type             TypeIAttribute           { get { return typeIAttribute;} }
        public Boolean          IAttributeIsInherited    { get { return _IAttributeIsInherited;  } }
        public Boolean          IAttributeIsAllowMultiple{ get { return _IAttributeIsAllowMultiple;} }
        public AttributeTargets IAttributeValidOn        { get { return _IAttributeValidOn;} }


        private void ReadContraintes(Type in_TypeIAttribute)
        {
            var contraintes = StandardAttributeUtils.GetCustomAttributes<AttributeContraintesAttribute, Type>(
                                                                                                              in_TypeIAttribute
                                                                                                             ,true
                                                                                                              );

            // The fields are set only when CollectionUtils.IsElementArray accepts the result.
            // Otherwise they keep their defaults: false, false, AttributeTargets value 0 and no
            // Contraintes bits, so every IsContrainte* property is false.
            if (CollectionUtils.IsElementArray(contraintes))
            {
                // Only the first attribute found is used.
                _IAttributeIsAllowMultiple = contraintes[0].AllowMultiple;
                _IAttributeValidOn         = contraintes[0].ValidOn;
                _IAttributeIsInherited     = contraintes[0].Inherited;
                _IAttributeContraintes     = contraintes[0].Contraintes;
            }
        }
        private void CheckTypeAttribute(Type in_TypeAttribute)
        {
            ClassUtils.CheckInterface(in_TypeAttribute, FullNameTypeIAttribute);
            var usage = StandardAttributeUtils.DefinitionAttribute(in_TypeAttribute);
        }

        /// <summary>
        /// Runs before any derived constructor body, so derived classes can already read the
        /// constraint properties there.
        /// </summary>
        protected ITCInfosAttributeManager()
        {
            typeIAttribute = typeof(IAttribute);

            ReadContraintes(typeIAttribute);
        }

        Type typeIAttribute;
        Boolean _IAttributeIsInherited ;
        Boolean _IAttributeIsAllowMultiple;
        AttributeTargets _IAttributeValidOn ;
        ContraintesTargets _IAttributeContraintes ;

    }
}
