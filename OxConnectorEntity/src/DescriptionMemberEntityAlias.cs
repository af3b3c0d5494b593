/*
 * Describes one entity member by its identifier, field and display names, and keeps a list of
 * alias strings for it that holds no blanks and no duplicates under the current comparer.
 * IgnoreCase picks the comparer used when adding and finding aliases. Equality against other
 * member descriptions, alias entries and property infos always compares field names without regard
 * to case, and GetHashCode follows the same rule. DescriptionEntityAlias keeps one of these per
 * member and queries it through Contains and the two-argument Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Ox.Sys;
using IxdeNia.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.ModelException;
namespace OxConnectorEntity
{
    [Serializable]
    [ToolboxItemAttribute(false)]
    public sealed class DescriptionMemberEntityAlias : OxObject, IEquatable<DescriptionMemberEntityAlias>, IEquatable<IDescriptionMemberEntity>, IEquatable<IServicePropertyInfos>, IDescriptionMemberEntityAlias
    {
        #region Fields
        #region XML

            private String identifName;

            private String fieldName;

            private List<String> alias;

            private string name;

        #endregion



        /// <summary>
        /// Shared by all instances. The case-insensitive comparer also decides Equals and
        /// GetHashCode, whatever IgnoreCase says.
        /// </summary>
        private static IITCStringComparer _InsensitiveComparer = new ITCInsensitiveStringComparer();
        private static IITCStringComparer _InvariantCultureComparer = new ITCStringComparer(StringComparer.InvariantCulture);

        /// <summary>
        /// The flag and _Comparer start out paired; only the IgnoreCase setter changes them, and it
        /// changes both together.
        /// </summary>
        private bool ignoreCase = true;
        private IITCStringComparer _Comparer = _InsensitiveComparer;

        #endregion

        #region Constructors
        public DescriptionMemberEntityAlias() : this(null) {}
        public DescriptionMemberEntityAlias(IDescriptionMemberEntity memberEntity)
        {
            Init(memberEntity);
        }
        #endregion

        #region Init

        /// <summary>
        /// The alias list is always created, so a parameterless instance has null names and no
        /// aliases.
        /// </summary>
        private void Init(IDescriptionMemberEntity memberEntity)
        {
            alias = new List<string>();

            if (memberEntity != null)
            {
                identifName = memberEntity.Infos.IdentifName;
   
                fieldName = memberEntity.Infos.FieldName;
                name = memberEntity.Infos.Name;
            }
        }

        #endregion
        #region Propriete Xml
        #region Name
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Category("Entity Informations")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion

        #region IdentifName
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Category("Entity Informations")]
        public string IdentifName
        {
            get { return this.identifName; }
            set { identifName = value; }
        }
        #endregion

        #region FieldName
         [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Category("Entity Informations")]
        public String FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
        #endregion

        #region Alias
         [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Category("Alias")]
        public String[] Alias
        {
            // The getter returns a copy; the setter replaces all aliases.
            get { return alias.ToArray(); }
            set {
                // Goes through Add, so with IgnoreCase true the input {"Code", "code", " "} stores
                // only "Code". The value must not be null.
                this.Clear();
                foreach (String item in value)
                {
                    this.Add(item);
                }
            }
        }
         #endregion
        #endregion

        #region class

        /// <summary>
        /// Tests each stored alias against the wanted one, using the comparer in force when the
        /// search was built.
        /// </summary>
        private sealed class FindAlias : IxdeNia.Sys.ITCCollection.ITCGeneric.ITCAbstractPredicate<String, String>
        {
            private IITCStringComparer _Comparer; 

            protected override bool FctPredicate(String val)
            {
                return _Comparer.Equals(val, base.Value);
            }

            public FindAlias(IITCStringComparer comparer,String alias,List<String> items) : base(alias,items)
            {
                _Comparer = comparer;
            }
        }
        #endregion

        #region IgnoreCase
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(true)]
        [Category("Alias")]
        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set
            {
                ignoreCase = value;

                // Switching the comparer does not recheck aliases already stored: "A" and "a"
                // added while it was false both stay after switching to true.
                if (ignoreCase)
                {
                    _Comparer = _InsensitiveComparer;
                }
                else
                {
                    _Comparer = _InvariantCultureComparer;
                }
            }
        }
        #endregion




        #region Methods
        public void AddRange(string[] values)
        {
            foreach (String item in values)
            {
                this.Add(item);
            }
        }

        public void Add(string alias)
        {
            // Null and whitespace-only aliases are dropped silently, as are ones already present
            // under the current comparer.
            if (!alias.IsNullOrWhiteSpace())
            {
                if (!Contains(alias))
                {
                    this.alias.Add(alias);
                }
            }
        }

        public bool Contains(string alias)
        {
            using (FindAlias predicat = new FindAlias(_Comparer, alias, this.alias))
            {
                return predicat.Find() != null;
            }
        }

        public void Clear()
        {
            alias.Clear();
        }

        /// <summary>
        /// Follows Equals, so "Code" and "CODE" give the same hash. A blank field name falls back
        /// to the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (fieldName.IsNullOrWhiteSpace())
            {
                return base.GetHashCode();
            }
            else
            {
                return _InsensitiveComparer.GetHashCode(fieldName);
            }
        }
        #endregion

        #region IDescriptionMemberEntityAlias Membres

        #region Sting

        public override string ToString()
        {
            return fieldName;
        }

        #endregion

        #region Equals

        public override bool Equals(object obj)
        {
            // A null argument throws instead of returning false. The alias interface is tested
            // first, so two instances of this class compare by field name, ignoring case. Objects
            // of any other type fall back to the base comparison.
            if (obj == null)
            {
                throw new OxArgumentNullException("obj");
            }
            else if (obj is IDescriptionMemberEntityAlias)
            {
                return _InsensitiveComparer.Equals(fieldName, ((IDescriptionMemberEntityAlias)obj).FieldName);
            }
            else if (obj is IDescriptionMemberEntity)
            {
                return _InsensitiveComparer.Equals(fieldName, ((IDescriptionMemberEntity)obj).Infos.FieldName);
            }
            else if (obj is IServicePropertyInfos)
            {
                return _InsensitiveComparer.Equals(fieldName, ((IServicePropertyInfos)obj).FieldName);
            }

            return base.Equals(obj);
        }

        public bool Equals(IServicePropertyInfos propertyInfo, String alias)
        {

            // True only when the field names match and alias is held under the current IgnoreCase
            // comparer.
            return Equals(propertyInfo) && Contains(alias);
        }

        public bool Equals(IDescriptionMemberEntity memberEntity, String alias)
        {
            return Equals(memberEntity) && Contains(alias);
        }

        public bool Equals(IDescriptionMemberEntityAlias other)
        {
            // The typed overloads all route through Equals(object), so they share its null rule.
            return this.Equals((Object)other);
        }

        public bool Equals(DescriptionMemberEntityAlias other)
        {
            return this.Equals((Object)other);
        }

        public bool Equals(IDescriptionMemberEntity other)
        {
            return this.Equals((Object)other);
        }

        public bool Equals(IServicePropertyInfos other)
        {
            return this.Equals((Object)other);
        }
        #endregion
        #endregion
    }
}
