/*
 * Holds, for one entity type, its name, full type name and identifier name, plus a list of
 * DescriptionMemberEntityAlias entries, one per member, each carrying that member's alias strings.
 * The Init overloads fill it from a Type, an IDescriptionEntity or an ISchemaEntity, and at design
 * time the TypeOfEntity property does the same. Lookups such as GetAlias find the entry that
 * matches a given member. The data round-trips through ISerializable and through a hand-written
 * IXmlSerializable form, and the SaveAs methods write either form to a stream or a file. Failures
 * while filling are kept in a result exposed as Report instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Collections;
using System.Runtime.Serialization;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity
{
    [Serializable]
    [XmlRoot("DescriptionEntityAlias")]
    [ToolboxItemAttribute(true)]
    [NoRegisterTypeAttribute()]
    public class DescriptionEntityAlias : ITCComponent, ISerializable, IXmlSerializable, IDescriptionEntityAlias
    {
        /// <summary>
        /// These keys are shared by GetObjectData, the serialization constructor and the XML reader
        /// and writer. The XML element names and the serialization keys are the same strings, so
        /// renaming one changes both formats.
        /// </summary>
        private const string cst_entityName = "entityName";
        private const string cst_entityFullName = "entityFullName";
        private const string cst_identifName = "identifName";
        private const string cst_members = "members";

        private string entityName;
        private string entityFullName;
        private string identifName;
        /// <summary>
        /// The root name "members" equals cst_members, so the element that WriteXml writes through
        /// _XLMSerialiser is the one ReadElement recognizes and hands back to the same serializer.
        /// Both fields are static, built once and shared by every instance.
        /// </summary>
        private static XmlRootAttribute _XMLRoot = new XmlRootAttribute("members") { Namespace = String.Empty };
        private static XmlSerializer _XLMSerialiser = new XmlSerializer(typeof(List<DescriptionMemberEntityAlias>), _XMLRoot);

        /// <summary>
        /// Not part of the serialized state. After deserialization the type is null, so
        /// TypeOfEntity reads null and Report is empty until the type is set again.
        /// </summary>
        [NonSerialized()]
        private Type _TypeOfEntity;
        [NonSerialized()]
        private IResult _Result;

        /// <summary>
        /// Predicate used by the lookup methods. It tests each stored entry against the member
        /// passed in, and the match is decided by that member's own Equals.
        /// </summary>
        private sealed class FindByDescriptionMemberEntity : IxdeNia.Sys.ITCCollection.ITCGeneric.ITCAbstractPredicate<DescriptionMemberEntityAlias, IDescriptionMemberEntity>
        {
            protected override bool FctPredicate(DescriptionMemberEntityAlias val)
            {
                return Value.Equals(val);
            }

            public FindByDescriptionMemberEntity(IDescriptionMemberEntity descriptionMemberEntity,List<DescriptionMemberEntityAlias> members ) : base(descriptionMemberEntity,members) { }
        }

        #region Constructor
        /// <summary>
        /// Passes no description, so nothing is filled and the members list starts empty; the
        /// properties are set afterwards by a designer or by deserialization.
        /// </summary>
        public DescriptionEntityAlias():this((IDescriptionEntity)null,null) {}
        #region TypeOfEntity

        public DescriptionEntityAlias(Type typeOfEntity):this(typeOfEntity,null) {}
        /// <summary>
        /// A null type leaves the instance empty. A type that is not an entity does not throw; it
        /// records an error in Report, see Init(Type).
        /// </summary>
        public DescriptionEntityAlias(Type typeOfEntity,IContainer container):base(container)
        {
            if(typeOfEntity != null) Init(typeOfEntity);
        }
        #endregion
        #region DescriptionEntity

        public DescriptionEntityAlias(IDescriptionEntity descriptionEntity):this(descriptionEntity, null) {}

        public DescriptionEntityAlias(IDescriptionEntity descriptionEntity,IContainer container):base(container)
        {
            if(descriptionEntity != null) Init(descriptionEntity);
        }


        #endregion

        #region ISchemaEntity

        public DescriptionEntityAlias(ISchemaEntity schema):this(schema,null) {}
        public DescriptionEntityAlias(IContainer container) : this((ISchemaEntity)null,container) { }

        /// <summary>
        /// Only the schema's MembersIdentity become alias entries, unlike the IDescriptionEntity
        /// constructor, which takes every member returned by SchemaEntityHelper.
        /// </summary>
        public DescriptionEntityAlias(ISchemaEntity schema,IContainer container) : base(container)
        {
            if (schema != null) 
            {
                Init(schema.DescriptionEntity, schema.MembersIdentity);
            }
            
        }


        #endregion
        #endregion

        #region Init

        /// <summary>
        /// Entries are owned here: outside design mode, ClearAndDispose disposes them before the
        /// list is emptied.
        /// </summary>
        private List<DescriptionMemberEntityAlias> members = new List<DescriptionMemberEntityAlias>();
        #region IDescriptionEntity
        
        /// <summary>
        /// Appends one alias entry per member without clearing existing ones, then copies the names
        /// and the type from the description. members must not be null, since it is enumerated
        /// directly.
        /// </summary>
        private void Init(IDescriptionEntity descriptionEntity, IEnumerable<IDescriptionMemberEntity> members)
        {
            foreach (IDescriptionMemberEntity memberInfo in members)
            {
                DescriptionMemberEntityAlias memberAlias = new DescriptionMemberEntityAlias(memberInfo);
                this.members.Add(memberAlias);
            }
            this.identifName = descriptionEntity.Infos.IdentifName;
            entityFullName = descriptionEntity.TypeOf.FullName;
            entityName = descriptionEntity.Infos.Name;
            _TypeOfEntity = descriptionEntity.TypeOf;
        }

        private void Init(IDescriptionEntity descriptionEntity)
        {
            Init(descriptionEntity, OxConnectorEntity.Helpers.SchemaEntityHelper.AllMemnbersEntity(descriptionEntity));
        }

        #endregion

        #region TypeOfEntity

        /// <summary>
        /// A type that is not an entity leaves members untouched and sets _Result to an error
        /// naming the type, instead of throwing; callers see it through Report.
        /// </summary>
        private void Init(Type typeOfEntity)
        {
            if (ServicePropertyInfosHelper.IsEntityType(typeOfEntity))
            {
                Init(ServicePropertyInfosHelper.GetDescriptionMemberEntity(typeOfEntity));
                return;
            }
            _Result = ResultServiceHelper.NewError(new String[] { typeOfEntity.FullName, " : not entity" });
            
        }



        #endregion
        #endregion







        #region IDisposable Membres

        /// <summary>
        /// Outside design mode, each entry not already being disposed is disposed; in design mode,
        /// entries are only removed. The list is emptied in both cases, while the names, the type
        /// and Report are kept.
        /// </summary>
        private void ClearAndDispose()
        {
            if (!DesignMode)
            {
                foreach (DescriptionMemberEntityAlias member in members)
                {
                    if (!member.ITCDisposing)
                    {
                        member.Dispose();
                    }
                }
            }
            members.Clear();
        }

        /// <summary>
        /// Entries are disposed and the result freed before the base disposal, which runs even if
        /// one of those steps throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClearAndDispose();
                ClassUtils.FreeAndNull(ref _Result);
            }
            finally { base.ExpliciteDispose(); }
        }

        #endregion

        #region propriete XML

        #region EntityName

        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Category("Entity Informations")]
        public string EntityName
        {
            get { return this.entityName; }
            set {this.entityName = value;  }
        }
        #endregion

        #region EntityFullName

        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Category("Entity Informations")]
        public string EntityFullName
        {
            get { return this.entityFullName; }
            set { this.entityFullName = value; }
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
            set { this.identifName = value; }
        }
        #endregion

        #region MembersAlias
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [Category("Alias")]
        public DescriptionMemberEntityAlias[] MembersAlias
        {
            // The getter returns a copy, so changing that array does not change the stored list;
            // the setter replaces the whole list.
            get { return members.ToArray(); }
            set {
                // Old entries are disposed first, then the new ones are stored as given, without
                // copying or duplicate checks. When value.IsElementArray() is false, the list is
                // left empty.
                ClearAndDispose();
                if (value.IsElementArray())
                {
                    members.AddRange(value);
                } 
            }
        }
        #endregion
        #endregion

        #region Propriete Design Mode
        #region Report
        [Category("Design Mode")]
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IResult Report
        {
            get { return this._Result; }
        }
        #endregion
        #region TypeOfEntity
        [Category("Design Mode")]
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        public string TypeOfEntity
        {
            // Exposed as the assembly-qualified name so a designer can edit it as text; it is null
            // when no type is held.
            get { return this._TypeOfEntity == null ? null : this._TypeOfEntity.AssemblyQualifiedName; }
            set 
            {
            
                // Blank input only forgets the type; members and Report are left as they are.
                if (value.IsNullOrWhiteSpace())
                {
                    _TypeOfEntity = null;
                    return;
                }

                Type element = TypeUtils.GetType(value,false,true);
                // The previous report is freed before resolving, so Report afterwards reflects
                // only this assignment.
                ClassUtils.FreeAndNull(ref _Result);
                // Assigning the type already held, or a name that resolves to nothing, records an
                // error and keeps the current members.
                if ((element == _TypeOfEntity) || element == null)
                {
                    _Result = ResultServiceHelper.NewError(new String[] { "Type non chargée : " + value });
                    return;
                }
               
                // The type is stored before Init runs, so it stays set even when Init records an
                // error or throws.
                this._TypeOfEntity = element;

                try
                {

                    // Existing entries are disposed before rebuilding, because Init only appends.
                    ClearAndDispose();

                    Init(_TypeOfEntity);


                }
                catch (Exception ex)
                {
                    // Any exception from rebuilding becomes Report content rather than reaching
                    // the caller of the setter.
                    _Result = OxErrorHelper.GetResultError(ex.Message + "(Disgn Error)", ex, true);
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Efface tous les membres
        /// </summary>
        [ITCVerbComponent(Uid = "Clear", InvokeMethod = true)]
        [RefreshProperties(RefreshProperties.All)]
        public void Clear()
        {
            // Empties and disposes the members only; the names, the type and Report are kept.
            ClearAndDispose();
        }
        #endregion

        #endregion

        


        #region Methods

        /// <summary>
        /// Returns the matching entry's aliases as a copy, or an empty array when no entry matches
        /// the member.
        /// </summary>
        public String[] GetAlias(IDescriptionMemberEntity descriptionMember)
        {

            using (FindByDescriptionMemberEntity predicat = new FindByDescriptionMemberEntity(descriptionMember, this.members))
            {

                DescriptionMemberEntityAlias memberAlias = predicat.Find();
                return memberAlias == null ? CollectionUtils.EmptyArray<String>() : memberAlias.Alias;
            }
        }

        /// <summary>
        /// True only when an entry matches the member and that entry both matches its field name
        /// and holds alias under the entry's IgnoreCase setting.
        /// </summary>
        public bool Equal(IDescriptionMemberEntity descriptionMember,String alias)
        {
            using (FindByDescriptionMemberEntity predicat = new FindByDescriptionMemberEntity(descriptionMember,this.members))
            {
                DescriptionMemberEntityAlias memberAlias = predicat.Find();
                return memberAlias == null ? false : memberAlias.Equals(descriptionMember, alias);
            }
        }

        /// <summary>
        /// Like Equal, but the found entry is only asked whether it holds the alias, without the
        /// field-name check.
        /// </summary>
        public bool Contains(IDescriptionMemberEntity descriptionMember,String memberNameAlias)
        {
            using (FindByDescriptionMemberEntity predicat = new FindByDescriptionMemberEntity(descriptionMember,this.members))
            {
                DescriptionMemberEntityAlias memberAlias = predicat.Find();
                return memberAlias == null ? false : memberAlias.Contains(memberNameAlias);
            }
        }

        #endregion

        #region Save

        [ITCVerbComponent(Uid = "SaveAsToXML")]
        public IResult SaveAsToXML(String fileName)
        {
            // Returns null on success, otherwise a result built from the failed stream opening.
            // The file is created or overwritten. True is passed as leaveToOpen because the stream
            // belongs to streamResult, which the using block disposes.
            using (IDataResult<Stream> streamResult = OxFileUtils.GetStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                if (streamResult.IsOk)
                {
                    SaveAsToXML(streamResult.Data, true);
                    return null;
                }
                return ResultServiceHelper.NewResult(streamResult);
            }
        }

        public void SaveAsToXML(Stream stream)
        {
            // Passes false for leaveToOpen, the opposite of the file-name overloads.
            SaveAsToXML(stream, false);
        }

        public void SaveAsToXML(Stream stream, bool leaveToOpen)
        {
            SerializationUtils.SaveXMLToStream(GetType(), this, stream, leaveToOpen);
        }

        public void SaveAs(Stream stream)
        {
            SaveAs(stream, false);
        }

        public void SaveAs(Stream stream, bool leaveToOpen)
        {
            // Writes through SerializationUtils.SaveObjectToStream instead of the XML path that
            // SaveAsToXML uses.
            SerializationUtils.SaveObjectToStream(stream, this, leaveToOpen);
        }

        [ITCVerbComponent(Uid = "SaveAs")]
        public IResult SaveAs(String fileName)
        {
            using (IDataResult<Stream> streamResult = OxFileUtils.GetStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                if (streamResult.IsOk)
                {
                    SaveAs(streamResult.Data, true);
                    return null;
                }
                return ResultServiceHelper.NewResult(streamResult);
            }
        }

        #endregion

        #region ISerializable Membres

        /// <summary>
        /// Stores the three names and the members list; the type and Report are not stored.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(cst_entityName, entityName);
            info.AddValue(cst_entityFullName, entityFullName);
            info.AddValue(cst_identifName, identifName);
            info.AddValue(cst_members, members);
        }

        /// <summary>
        /// Runtime deserialization constructor. It restores only the four stored values, so
        /// _TypeOfEntity stays null.
        /// </summary>
        private DescriptionEntityAlias(SerializationInfo info, StreamingContext context)
        {
            entityName = info.GetString(cst_entityName);
            entityFullName = info.GetString(cst_entityFullName);
            identifName = info.GetString(cst_identifName);
            members = (List<DescriptionMemberEntityAlias>)info.GetValue(cst_members, typeof(List<DescriptionMemberEntityAlias>));
        }

        #endregion

        #region IXmlSerializable Membres

        /// <summary>
        /// Called with the reader on a start element. An empty element leaves the field unchanged,
        /// and unknown element names are ignored.
        /// </summary>
        private void ReadElement(XmlReader reader, String nameElement)
        {
            switch (nameElement)
            {
                case cst_entityName:
                    if (!reader.IsEmptyElement)
                    {
                        entityName = reader.ReadString();
                    }
                    break;
                case cst_entityFullName:
                    if (!reader.IsEmptyElement)
                    {
                        entityFullName = reader.ReadString();
                    }
                    break;
                case cst_identifName:
                    if (!reader.IsEmptyElement)
                    {
                        identifName = reader.ReadString();
                    }
                    break;
                case cst_members:
                    if (!reader.IsEmptyElement)
                    {
                        // The serializer consumes the whole members element itself, including
                        // every alias entry inside it.
                        members = (List<DescriptionMemberEntityAlias>)_XLMSerialiser.Deserialize(reader);
                    }
                    break;
            }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads node by node to the end of the input and dispatches each element by name, so
        /// element order does not matter. Elements nested in the members list are consumed by the
        /// serializer and are not reached here.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            while (reader.EOF == false)
            {
                reader.Read();

                if (reader.NodeType == XmlNodeType.Element)
                {
                    ReadElement(reader, reader.Name);
                }
            }

        }

        /// <summary>
        /// Always writes the three name elements. A null value gives an empty element, which
        /// ReadElement skips on read, so the field reads back unchanged. The members list follows
        /// as one members element, written with SerializationUtils.EmptyNameSpace.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {

            writer.WriteStartElement(cst_entityName);
            if (entityName != null)
            {
                writer.WriteValue(entityName);
            }

            writer.WriteEndElement();


            writer.WriteStartElement(cst_entityFullName);
            if (entityFullName != null)
            {
                writer.WriteValue(entityFullName);
            }
            writer.WriteEndElement();


            writer.WriteStartElement(cst_identifName);
            if (identifName != null)
            {

                writer.WriteString(identifName);
            }
            writer.WriteEndElement();

            _XLMSerialiser.Serialize(writer, members, SerializationUtils.EmptyNameSpace);
        }

        #endregion

        #region IDescriptionEntityAlias Membres
        IDescriptionMemberEntityAlias[] IDescriptionEntityAlias.MembersAlias
        {
            // Casts a fresh copy of the members into the interface type.
            get {  return  MembersAlias.ArrayCast<DescriptionMemberEntityAlias,IDescriptionMemberEntityAlias>();}
        }
        #endregion

    }
}
