/*
 * Abstract base describing one reflected member, either a field, a property or a type. The
 * constructor reads the member's service metadata through GetServiceMemberInfos and maps the
 * reflection member kind onto DescriptionMemberType. It then attaches an optional validator and an
 * optional type converter. CanConvert and CanValidate return false when the matching helper is
 * absent. Validate delegates to the validator only when it accepts these infos; otherwise it
 * returns an OK result. Disposal releases the validator before the base disposal.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;

using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Classe permettant de décrire la proprieté d'un objet ValnetiaEntity.
    /// </summary>
    [DebuggerDisplay("MemberType = {MemberType}; Infos(Name) ={Infos.Name} ")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class DescriptionMember : OxObject, IDescriptionMember
    {
        #region IDescriptionMember membres

        public IDescriptionType DeclaringDescriptionType { get { return _DeclaringDescriptionType; } }
        public MemberInfo MemberInfos { get { return memberInfos; } }
        public IServicePropertyInfos Infos { get { return _Infos; } }
        public TypeConverter Converter { get { return _Converter; } }
        public IServiceValidator Validator { get { return _Validator; } }
        public DescriptionMemberType MemberType { get { return _MemberType; } }
        /// <summary>
        /// False without a converter; otherwise the converter is asked whether it can convert to
        /// Infos.TypeOfValue.
        /// </summary>
        public bool CanConvert
        {
            get
            {
                if (_Converter == null)
                { return false; }

                return _Converter.CanConvertTo(_Infos.TypeOfValue);
            }
        }
        public bool CanValidate
        {
            get
            {
                if (_Validator == null)
                { return false; }

                return _Validator.CanValidate(_Infos);
            }
        }
        #endregion

        #region object Membres



        /// <summary>
        /// Overload taking a string, not an override of Equals(object): it is true when the text
        /// matches either Name or IdentifName, as judged by IdemTEXT.
        /// </summary>
        public bool Equals(String other)
        { return _Infos.Name.IdemTEXT(other) || _Infos.IdentifName.IdemTEXT(other); }

        public override String ToString()
        {
            return _Infos.Name;
        }

        /// <summary>
        /// Keeps the identity hash from the base, so hashing is unaffected by the string comparison
        /// above.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region methodes public

        /// <summary>
        /// Methode qui effectue une validation sur la valeur d'<paramref name="instance"/>.
        /// </summary>
        /// <param name="instance">Valeur à contrôler</param>
        /// <returns></returns>
        public IResult Validate(Object instance)
        {
            // Both conditions are needed: a validator that rejects these infos is skipped, and the
            // value is then reported valid.
            if (_Validator != null && _Validator.CanValidate(_Infos))
            { return Validator.Validate(_Infos, instance); }

            return ResultServiceHelper.FormatNewResultOK();
        }

        #endregion methodes public

        #region methodes dispose

        /// <summary>
        /// The finally block makes base disposal run even if the validator's Dispose throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                if (_Validator != null)
                {
                    _Validator.Dispose();
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion methodes dispose

        #region constructor
        /// <summary>
        /// A member without service infos throws, as does any member kind other than field,
        /// property, type or nested type, so every constructed description has Infos and a known
        /// MemberType.
        /// </summary>
        protected internal DescriptionMember(IDescriptionType declaringDescriptionType, MemberInfo memberInfos)
        {
            this.memberInfos = memberInfos;
            this._DeclaringDescriptionType = declaringDescriptionType;
            this._Infos = memberInfos.GetServiceMemberInfos();
            if (_Infos != null)
            {
                // A Type passed in, as DescriptionType does, reports TypeInfo or NestedType and
                // maps to DescriptionMemberType.TypeInfo.
                switch (memberInfos.MemberType)
                {
                    case MemberTypes.Field:
                        this._MemberType = DescriptionMemberType.Field;
                        break;
                    case MemberTypes.Property:
                        this._MemberType = DescriptionMemberType.Property;
                        break;
                    case MemberTypes.TypeInfo:
                    case MemberTypes.NestedType:
                        this._MemberType = DescriptionMemberType.TypeInfo;
                        break;
                    default:
                        throw new OxTechnicalException(memberInfos.MemberType.ToString());
                }
            }
            else
            {
                throw new OxTechnicalException(memberInfos.MemberType.ToString() + " : " + memberInfos.Name);
            }

            // The validator and the converter are fetched only after classification succeeds;
            // either may be null, which the Can properties and Validate handle.
            this._Validator = memberInfos.GetValidatorClass();
            this._Converter = memberInfos.GetNewTypeConverter(true);
        }

        #endregion constructor

        #region fields
        private IServiceValidator _Validator;
        private MemberInfo memberInfos;
        private IServicePropertyInfos _Infos;
        private DescriptionMemberType _MemberType;
        private TypeConverter _Converter;
        private IDescriptionType _DeclaringDescriptionType;
        #endregion fields
    }
}
