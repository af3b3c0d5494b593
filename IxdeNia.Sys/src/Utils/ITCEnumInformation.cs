/*
 * Holds the computed label, name, description and boxed value of one enum member plus its
 * browsable flag. The values are set once in the constructor from EnumUtils. Equality and hashing
 * go by the member name. ITCEnumValues is the concrete list of these items for an enum type.
 */
using System;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace IxdeNia.Sys.Utils
{
    [Serializable]
    public sealed class ITCEnumInformation : ITCObject, IITCEnumInformation
    {
        bool isBrowsable = true;
        public ITCEnumInformation(Type in_EnumType, object in_Value)
            : this(in_EnumType, in_Value, true)
        {            
        }

        /// <summary>
        /// When EnumUtils gives no description, the label is reused, so Description is filled
        /// whenever the label is.
        /// </summary>
        public ITCEnumInformation(Type in_EnumType, object in_Value, bool isBrowsable)
        {
            _Libelle = EnumUtils.EnumToLibelle(in_EnumType, in_Value);
            _Name = EnumUtils.EnumToName(in_EnumType, in_Value);
            _Description = EnumUtils.EnumToDescription(in_EnumType, in_Value);
            _Value = in_Value;
            this.isBrowsable = isBrowsable;
            if (STRUtils.IsNullOrEmpty(_Description))
            {
                _Description = _Libelle;
            }
        }

        public bool IsBrowsable
        {
            get { return isBrowsable; }
        }

        private readonly string _Name;
        private readonly string _Libelle;
        private readonly string _Description;
        private readonly Object _Value;

        public Object Value
        {
            get { return _Value; }
        }


        /// <summary>
        /// Unboxes the stored value; a T that does not fit the boxed enum throws
        /// InvalidCastException.
        /// </summary>
        public T Get_Value<T>()
        {
            return (T)this.Value;
        }

        public string Description
        {
            get { return _Description; }
        }

        public string Name
        {
            get { return _Name; }
        }

        public string Libelle
        {
            get { return _Libelle; }
        }

        public override int GetHashCode()
        {
            return _Name.GetHashCode();
        }

        public override string ToString()
        {
            return _Libelle;
        }

        /// <summary>
        /// If the base comparison fails, any IITCEnumInformation whose Name matches by
        /// STRUtils.IdemTEXT still counts as equal; GetHashCode likewise uses only the name.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!base.Equals(obj))
            {
                return obj as IITCEnumInformation != null && STRUtils.IdemTEXT(((IITCEnumInformation)obj).Name, Name);
            }
            return true;
        }
    }

    /// <summary>
    /// Parameterless, so the inherited default constructor builds the list from ENUM's members.
    /// </summary>
    public sealed class ITCEnumValues<ENUM> : ITCAbsttractEnumValues<ENUM, ITCEnumInformation>
        where ENUM : struct 
    {
    }
}
