/*
 * Builds reflection-based descriptions of service members. GetServiceMembers collects the fields
 * and properties of a type that are not marked as ignored, and GetServicePropertyInfos turns each
 * one into an IServicePropertyInfos from its ServicePropertyInfosAttribute or from a default
 * attribute. GetServicePropertiesInfosMembers then sorts these by Order. For entity types,
 * GetDescriptionMemberEntity builds a DescriptionEntity and recursively renames nested entity
 * members so that each one carries a prefix made from its parent member's name. The remaining
 * methods read validators, member-name providers and display options from attributes. All shared
 * static state is set once in the static constructor and is only read afterwards.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using System.Reflection;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// Fournit les méthodes nécessaire pour gérer les IServicePropertyInfos.
    /// </summary>
    public static class ServicePropertyInfosHelper
    {
        /// <summary>
        /// Runs once before first use of the class. The empty arrays it creates are shared, so
        /// every "no members" result returns the same array instance.
        /// </summary>
        static ServicePropertyInfosHelper()
        {
            typeOfContratEntity = typeof(IEntity);
            emptyIServicePropertyInfosArray = CollectionUtils.EmptyArray<IServicePropertyInfos>();
            emptyMemberInfo = CollectionUtils.EmptyArray<MemberInfo>();
            // This one filter is passed to both the field and the property lookups in
            // GetServiceMembers.
            _BindingFilter = BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy;
        }

        private static Type typeOfContratEntity;
        private static IServicePropertyInfos[] emptyIServicePropertyInfosArray;
        private static MemberInfo[] emptyMemberInfo;
        private static BindingFlags _BindingFilter;

        /// <summary>
        /// Only the first matching attribute is used, inherited ones included. Without an
        /// attribute, a default one with a null name and ServicePropertyOptions.None stands in. For
        /// example, an int property Age with no attribute gets name "Age", type int, options None
        /// and the default value from TypeUtils for int.
        /// </summary>
        private static IServicePropertyInfos GetServicePropertyInfos(MemberInfo member)
        {
            var attributes = StandardAttributeUtils.GetCustomAttributes<ServicePropertyInfosAttribute, MemberInfo>(member, true);
            ServicePropertyInfosAttribute attrib;
            if (CollectionUtils.IsElementArray(attributes))
                attrib = attributes[0];
            else
                attrib = new ServicePropertyInfosAttribute(null, ServicePropertyOptions.None);

            Type type;
            String name;
            Object defaultValue;
            switch (member.MemberType)
            {
                case MemberTypes.Field:
                    name = STRUtils.IsNullOrEmpty(attrib.Name) ? member.Name : attrib.Name;
                    type = ((FieldInfo)member).FieldType;
                    break;
                case MemberTypes.Property:
                    name = STRUtils.IsNullOrEmpty(attrib.Name) ? member.Name : attrib.Name;
                    type = ((PropertyInfo)member).PropertyType;
                    break;
                // Type members have no member name to fall back on, so an empty attribute name is
                // replaced with the type's XML root name from SerializationUtils.
                case MemberTypes.TypeInfo:
                case MemberTypes.NestedType:
                    type = (Type)member;
                    name = STRUtils.IsNullOrEmpty(attrib.Name) ? SerializationUtils.GetNameXmlRootAttribute(type) : attrib.Name;
                    break;
                // Constructors, events, methods and custom members carry no value type, so they
                // raise OxTechnicalException with the member kind as message; any other kind
                // raises it through the default branch as well.
                case MemberTypes.Constructor:
                case MemberTypes.Event:
                case MemberTypes.Method:
                case MemberTypes.Custom:
                    throw new OxTechnicalException(member.MemberType.ToString());
                default:
                    throw new OxTechnicalException(member.MemberType.ToString());
            }

            // When ReflexionUtils.IsNullable reports the type as nullable, the attribute default
            // is kept even when it is null. For any other type, a null attribute default is
            // replaced by the type's default from TypeUtils.Get_DefinitionType.
            if (ReflexionUtils.IsNullable(type))
                defaultValue = attrib.DefaultValue;
            else
            {
                if (attrib.DefaultValue == null)
                {
                    defaultValue = TypeUtils.Get_DefinitionType(type).ValeurDefaut;
                }
                else
                    defaultValue = attrib.DefaultValue;
            }
            return new InnerServicePropertyInfos(name, type, defaultValue, attrib.Options, attrib.Order);
        }

        /// <summary>
        /// Walks a nested entity's members and prefixes their names with the path of their parent
        /// members, recursing into entity members and arrays of entities. Each Infos must be an
        /// InnerServicePropertyInfos, or the casts throw. For example, parent "Address" with child
        /// "City" gives FieldName "Address.City" and IdentifName "AddressCity", and a grandchild
        /// "Zip" then receives the prefix "AddressCity".
        /// </summary>
        private static void RenameMemberEntity(DescriptionEntity ownerEntity, string name, IDescriptionEntity descriptionEntity)
        {
            foreach (DescriptionMemberEntity itm in descriptionEntity)
            {
                // The prefixed name is computed, and FieldName is set, before Name is overwritten,
                // because both read the member's original Name.
                string fieldName = name + ((InnerServicePropertyInfos)itm.Infos).Name;
                ((InnerServicePropertyInfos)itm.Infos).FieldName = name + "." + ((InnerServicePropertyInfos)itm.Infos).Name;
                ((InnerServicePropertyInfos)itm.Infos).Name = fieldName;
                ((InnerServicePropertyInfos)itm.Infos).IdentifName = fieldName;
                ((InnerServicePropertyInfos)itm.Infos).Name = ownerEntity.GetName(itm);
                if (itm.DescriptionType.IsEntity)
                    RenameMemberEntity(ownerEntity, fieldName, (IDescriptionEntity)itm.DescriptionType);
                else
                {
                    // For arrays of entities, the recursion goes into the element description with
                    // the same prefix. Arrays of other types are left as they are.
                    if (itm.DescriptionType.IsArray && itm.DescriptionType.ElementDescriptionType.IsEntity)
                        RenameMemberEntity(ownerEntity, fieldName, (IDescriptionEntity)itm.DescriptionType.ElementDescriptionType);
                }
            }
        }

        /// <summary>
        /// Sorts ascending by Order. List.Sort is not stable, so members with equal Order may end
        /// up in any relative order.
        /// </summary>
        private static int Comparison(IServicePropertyInfos x, IServicePropertyInfos y)
        {
            return x.Order.CompareTo(y.Order);
        }

        /// <summary>
        /// Instancie un nouveau IServicePropertyInfos avec le type, le nom, les options et une valeur de default.
        /// </summary>
        /// <param name="type">Le type.</param>
        /// <param name="name">Le nom.</param>
        /// <param name="options">Les Options.</param>
        /// <param name="defaultValue">La valeur par défaut.</param>
        /// <returns></returns>
        public static IServicePropertyInfos NewServicePropertyInfos(Type type, String name, ServicePropertyOptions options, object defaultValue)
        {
            // Descriptions built here always get Order 0.
            return new InnerServicePropertyInfos(name, type, defaultValue, options, 0);
        }

        /// <summary>
        /// Retourne true si le membre contient l'attribut IgnoreServicePropertyInfosAttribute.
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        public static bool IgnoreServicePropertyInfos(System.Reflection.MemberInfo member)
        {
            // A member with no IgnoreServicePropertyInfosAttribute is included. With the
            // attribute, the first instance's Ignore flag decides.
            var attributes = StandardAttributeUtils.GetCustomAttributes<IgnoreServicePropertyInfosAttribute, MemberInfo>(member, true);
            if (!CollectionUtils.IsElementArray(attributes))
                return false;
            return attributes[0].Ignore;
        }

        /// <summary>
        /// Retourne les descriptions des méthodes d'une definition d'une interface.
        /// </summary>
        /// <param name="typeOfClass"></param>
        /// <returns></returns>
        public static IServicePropertyInfos[] GetServicePropertiesInfosMembers(Type typeOfClass)
        {
            // Returns the descriptions sorted by Order, or the shared empty array when the type
            // has no members that are not ignored.
            var members = GetServiceMembers(typeOfClass);
            if (CollectionUtils.IsElementArray(members))
            {
                var list = new List<IServicePropertyInfos>(members.Length);
                foreach (var member in members)
                {
                    list.Add(GetServicePropertyInfos(member));
                }
                list.Sort(Comparison);
                return list.ToArray();
            }
            return emptyIServicePropertyInfosArray;
        }

        /// <summary>
        /// Retourne les informations du membres de la classe contenant en attribut un IServicePropertyInfos.
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        public static IServicePropertyInfos GetServiceMemberInfos(this MemberInfo member)
        {
            // Returns null for ignored members, so callers must check the result.
            if (!IgnoreServicePropertyInfos(member))
                return GetServicePropertyInfos(member);
            return null;
        }

        /// <summary>
        /// Retourne les descriptions des méthodes d'une définition d'une interface.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IServicePropertyInfos[] GetServicePropertiesInfosMembers<T>()
        {
            Type typeOfClass = typeof(T);
            return GetServicePropertiesInfosMembers(typeOfClass);
        }

        /// <summary>
        /// Retourne les membres des propriétés d'une interface.
        /// </summary>
        /// <param name="typeOfClass"></param>
        /// <returns></returns>
        public static MemberInfo[] GetServiceMembers(Type typeOfClass)
        {
            // Fields are added before properties, and each passes the same ignore check. If
            // nothing remains, the shared empty array is returned.
            var tmp = new List<MemberInfo>();
            var fields = ReflexionUtils.GetFields(typeOfClass, _BindingFilter, MemberInfosAccess.All);
            if (CollectionUtils.IsElementArray(fields))
                foreach (var itm in fields)
                {
                    if (!IgnoreServicePropertyInfos(itm))
                        tmp.Add(itm);
                }
            var properties = ReflexionUtils.GetProperties(typeOfClass, _BindingFilter, MemberInfosAccess.All);
            if (CollectionUtils.IsElementArray(properties))
                foreach (var itm in properties)
                {
                    if (!IgnoreServicePropertyInfos(itm))
                        tmp.Add(itm);
                }
            if (CollectionUtils.IsElementListe<MemberInfo>(tmp))
                return tmp.ToArray();
            return emptyMemberInfo;
        }

        /// <summary>
        /// Retourne les descriptions des membres d'une interface.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IDescriptionEntity GetDescriptionMemberEntity<T>() where T : class, IEntity
        {
            return GetDescriptionMemberEntity(typeof(T));
        }

        /// <summary>
        /// Retourne le type du contrat d'entitée dans le frw.
        /// </summary>
        public static Type TypeOfContratEntity { get { return typeOfContratEntity; } }

        /// <summary>
        /// Retourne la description d'une d'entité.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IDescriptionEntity GetDescriptionMemberEntity(Type entity)
        {
            // Only nested members of entity members, or of entity-array members, are renamed,
            // using the top-level member's name as prefix; the top-level entity member keeps its
            // own Name. Plain members get their Name from GetName. Arrays of non-entities are left
            // unchanged. Callers such as ValidateEntity dispose the returned description after
            // use.
            DescriptionEntity ownerEntity = new DescriptionEntity(null, entity);
            foreach (DescriptionMemberEntity itm in (IDescriptionEntity)ownerEntity)
            {
                if (itm.DescriptionType.IsEntity)
                    RenameMemberEntity(ownerEntity, itm.Infos.Name, (IDescriptionEntity)itm.DescriptionType);
                else if (itm.DescriptionType.IsArray)
                {
                    if (itm.DescriptionType.ElementDescriptionType.IsEntity)
                        RenameMemberEntity(ownerEntity, itm.Infos.Name, (IDescriptionEntity)itm.DescriptionType.ElementDescriptionType);
                }
                else
                    ((InnerServicePropertyInfos)itm.Infos).Name = ownerEntity.GetName(itm);
            }
            return ownerEntity;
        }

        /// <summary>
        /// Retourne si le type hérite du contrat d'entité.
        /// </summary>
        /// <param name="typeOf"></param>
        /// <returns></returns>
        public static bool IsEntityType(Type typeOf)
        {
            return ClassUtils.ClassIs(typeOfContratEntity, typeOf);
        }

        /// <summary>
        /// Retourne un IProviderMemberNameEntity à partir du type.
        /// </summary>
        /// <param name="typeOf"></param>
        /// <returns></returns>
        public static IProviderMemberNameEntity GetProviderMemberName(Type typeOf)
        {
            // Returns a provider from the type's first ProviderMemberNameEntityAttribute,
            // inherited ones included, or null when the type has none.
            var attributes = StandardAttributeUtils.GetCustomAttributes<ProviderMemberNameEntityAttribute, Type>(typeOf, true);
            if (CollectionUtils.IsElementArray(attributes))
                return attributes[0].GetProviderMemberNameEntity();
            return null;
        }

        /// <summary>
        /// Retourne le Validator associé au membre de classe.
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        public static IServiceValidator GetValidatorClass(this MemberInfo member)
        {
            // Because Type derives from MemberInfo, ServiceValidatorHelper can also pass a type
            // here. The result is null when no ServiceValidatorAttribute is present.
            ServiceValidatorAttribute[] attributes = StandardAttributeUtils.GetCustomAttributes<ServiceValidatorAttribute, MemberInfo>(member, true);
            if (CollectionUtils.IsElementArray(attributes))
                return attributes[0].ValidatorInstance;
            return null;
        }

        /// <summary>
        /// A new OxMemberOptions wrapper is created on each call. A null member raises
        /// OxArgumentNullException.
        /// </summary>
        public static IOxMemberOptions GetMemberOptionsEntity(this IDescriptionMemberEntity memberEntity)
        {
            if (memberEntity == null)
                throw new OxArgumentNullException("memberEntity");

            return new OxMemberOptions(memberEntity);
        }

        /// <summary>
        /// Uses the OxDefaultMemberDisplayOptionsAttribute on the declaring type if one is present,
        /// and otherwise the global defaults from that attribute class.
        /// </summary>
        public static IMemberDisplayOptions GetDefaultMemberDisplayOptions(IDescriptionMemberEntity memberEntity)
        {
            if (memberEntity == null)
                throw new OxArgumentNullException("memberEntity");

            var att = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxDefaultMemberDisplayOptionsAttribute, Type>(memberEntity.DeclaringDescriptionType.TypeOf, true);
            if (att != null)
                return att.GetDisplayOption();

            return OxDefaultMemberDisplayOptionsAttribute.GetDefaultDisplayOptions();
        }

        /// <summary>
        /// Resolution order is the member's own attribute, then the declaring type's default
        /// attribute, then the global defaults.
        /// </summary>
        public static IMemberDisplayOptions GetMemberDisplayOptions(this IDescriptionMemberEntity memberEntity)
        {
            if (memberEntity == null)
                throw new OxArgumentNullException("memberEntity");

            var att = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxMemberDisplayOptionsAttribute, MemberInfo>(memberEntity.MemberInfos, true);
            if (att != null)
                return att.GetDisplayOption();

            return GetDefaultMemberDisplayOptions(memberEntity);
        }
    }
}
