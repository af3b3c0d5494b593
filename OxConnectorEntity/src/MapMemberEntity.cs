using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Serialization;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.Ressources;

namespace OxConnectorEntity
{
    /// <summary>
    /// Permet d'associer un membre d'une entité dans un <see cref="OxConnectorEntity.ISchemaEntity"/>.
    /// </summary>
    /// <remarks>
    /// Un membre peut ne pas être mappé dans le connecteur.
    /// Un membre peut être un membre différé.
    /// </remarks>
    /// <seealso cref="ISchemaEntity"/>
    [Serializable]
    [DebuggerDisplay("MemberEntity = {MemberEntity}; MapColumn = {MapColumn}; IsMap = {IsMap}")]
    internal sealed class MapMemberEntity : IMapMemberEntity
    {
        #region PROPERTY
        /// <summary>
        /// Obtient ou définit l'objet racine
        /// </summary>
        /// <remarks>
        /// Il est rappellé à chaque <see cref="WithReader.Prepare"/>, <see cref="WithReader.UnPrepare"/>
        /// </remarks>
        [NonSerialized]
        private object tag;
        /// <summary>
        /// Obtient le résultat
        /// </summary>
        /// <remarks>
        /// Il est remis à <c>null</c> à chaque <see cref="WithReader.Prepare"/>, <see cref="WithReader.UnPrepare"/>
        /// </remarks>
        [NonSerialized]
        private IResult result;
        /// <summary>
        /// Schema du membre lié
        /// </summary>
        [NonSerialized]
        private IDescriptionMemberEntity memberEntity;
        /// <summary>
        /// Colonne liée
        /// </summary>
        [NonSerialized]
        private IMapColumn mapColumn;
        /// <summary>
        /// Description de l'entité du membre
        /// </summary>
        [NonSerialized]
        private ISchemaEntity schemaEntity;
        /// <summary>
        /// Unlike the neighbouring fields, isKey is not marked NonSerialized and is kept by
        /// serialization.
        /// </summary>
        private bool isKey;
        /// <summary>
        /// Index de la colonne
        /// </summary>
        [NonSerialized]
        private int index;
        /// <summary>
        /// Valeur par défaut
        /// </summary>
        private object defaultValue;
        /// <summary>
        /// Indique si la propriété <see cref="IDescriptionMemberEntity.Mapped"/> vaut <strong>False</strong>
        /// </summary>
        private bool isAutoMap;
        /// <summary>
        /// CallBack
        /// </summary>
        private IMapMemberEntityCallBack callBack;
        #endregion
        #region IMapMemberEntity Membres

        /// <summary>
        /// Indique si la propriété <see cref="IDescriptionMemberEntity.Mapped"/> vaut <strong>False</strong> et que le mapping automatique à été activé.
        /// </summary>
        public bool IsAutoMap
        {
            get { return isAutoMap; }
            internal set { isAutoMap = value; }
        }

        /// <summary>
        /// Callback
        /// </summary>
        public IMapMemberEntityCallBack CallBack
        {
            get { return callBack; }
            set { callBack = value; }
        }
        /// <summary>
        /// Permet d'associer un objet externe au mappage.
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set
            {
                tag = value;
            }

        }
        /// <summary>
        /// Renvoi la valeur à inscrire lorsqu'une valeur de colonne est nulle.
        /// </summary>
        public object DefaultValue
        {
            get { return defaultValue; }
            set
            {
                defaultValue = value;
            }
        }
        /// <summary>
        /// Obtient la position d'enregistrement de la colonne en fonction des <see cref="IMapMemberEntity.MapColumn"/>
        /// </summary>
        /// <remarks>La valeur est comprise entre 0 à n-1 ou <c>n</c> corespond à <see cref="ISchemaEntity.MapMemberEntityCount"/></remarks>
        public int Index
        {
            get
            {
                return index;
            }
            internal set
            {
                index = value;
            }
        }

        /// <summary>
        /// Renvoi le résultat
        /// </summary>
        public IResult Result
        {
            get { return result; }
            internal set { result = value; }
        }
        /// <summary>
        /// Renvoi le schéma du SchemaEntity.
        /// </summary>
        /// <remarks>
        /// Lors de l'associaltion d'un membre avec une colonne via <see cref="SchemaEntity.SetMapColumn"/>, 
        /// si <see cref="IMapMemberEntity.MapColumn"/>.<see cref="IMapColumn.IgnoreIdleError"/>=<c>false</c> 
        /// et que la colonne n'existe pas la méthode <see cref="SchemaEntity.SetMapColumn"/> génére une exception 
        /// <see cref="SetMapSchemaEntityException"/>.
        /// </remarks>
        public ISchemaEntity SchemaEntity
        {
            get { return schemaEntity; }
            internal set { schemaEntity = value; }
        }
        /// <summary>
        /// Renvoi le schéma du Membre d'une <see cref="IDescriptionEntity"/>.
        /// </summary>
        public IDescriptionMemberEntity MemberEntity
        {
            get { return memberEntity; }
            internal set { memberEntity = value; }
        }

        /// <summary>
        /// Description de l'entité
        /// </summary>
        public IDescriptionEntity DescriptionEntity
        {
            // This throws if SchemaEntity has not been set.
            get { return schemaEntity.DescriptionEntity; }
        }
        /// <summary>
        /// Renvoi si la colonne est mappé à une colonne; la valeur vaut <c>null</c> si le membre n'est pas mappé.
        /// </summary>
        public IMapColumn MapColumn
        {
            get { return mapColumn; }
            internal set { mapColumn = value; }
        }

        /// <summary>
        /// Obtient ou définit si le membre d'une <see cref="IDescriptionEntity"/> est une clef.
        /// </summary>
        /// <remarks>
        /// Il ne peut y avoir plusieurs clefs.
        /// </remarks>
        /// <seealso cref="SchemaEntity.KeyMapMemberEntity"/>
        public bool IsKey
        {
            get { return isKey; }
            set
            {
                isKey = value;
            }
        }
        /// <summary>
        /// Indique si le membre d'une <see cref="IDescriptionEntity"/> est mappé a une colonne.
        /// </summary>
        public bool IsMap
        {
            get { return this.mapColumn != null; }
        }

        /// <summary>
        /// Indique si le membre d'une <see cref="IDescriptionEntity"/> possède une erreur.
        /// </summary>
        public bool IsError
        {
            get
            {
                return result != null && result.IsError;
            }
        }
        /// <summary>
        /// Convertir une chaine en une valeur typée représentée par <see cref="MemberEntity"/> 
        /// </summary>
        /// <param name="strValue">Chaine a convertir.</param>
        /// <returns>Le résulcat de la conversion</returns>
        public IDataResult<object> ConvertDefaultValueTo(string strValue)
        {
            DataResultService<object> result = null;
            try
            {
                result = new DataResultService<object>(null);
                object obj = null;
                // Booleans are parsed against the localised True/False and Yes/No word pairs.
                if (this.memberEntity.DescriptionType.UnderlyingType == typeof(System.Boolean))
                {
                    // An empty or null string gives a null value, which still goes through
                    // validation.
                    if (string.IsNullOrEmpty(strValue))
                        obj = null;
                    else
                    {
                        bool b_Bool = false;
                        StringTrueFalse truefalse1 = new StringTrueFalse(SR.True, SR.False);
                        StringTrueFalse truefalse2 = new StringTrueFalse(SR.Yes, SR.No);
                        if (STRUtils.BooleanTryParse(strValue, false, out b_Bool, truefalse1, truefalse2))
                            obj = b_Bool;
                        else
                        {
                            // The error text names the source column only when the member is
                            // mapped.
                            if (IsMap)
                                result = new DataResultService<object>(null, 500, STRUtils.Format(SR.MapColConvertException_ConverterStringTo, strValue, this.mapColumn.ColumnNameSource));
                            else
                                result = new DataResultService<object>(null, 500, STRUtils.Format(SR.MapColConvertException_ConverterStringToNotMapped, strValue));
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(strValue))
                        obj = null;
                    else
                    {
                        // The string is parsed with the current culture and the schema's number
                        // format, then converted to the member's declared type. For example, a
                        // nullable int member goes through its underlying type first.
                        obj = ConverterUtils.ConvertStringTo(strValue, this.memberEntity.DescriptionType.UnderlyingType, this.memberEntity.Converter, CultureInfo.CurrentCulture, this.SchemaEntity.NumberFormat);
                        obj = ReflexionUtils.Converter(obj, this.memberEntity.DescriptionType.TypeOf);
                    }
                }
                if (this.memberEntity.CanValidate)
                {
                    IResult validate = this.memberEntity.Validator.Validate(this.memberEntity.Infos, obj);
                    if (validate.IsError)
                    {
                        // A validation failure returns at once, and defaultValue is left
                        // unchanged.
                        result.SetResult(validate);
                        return result;
                    }
                }
                result.Data = obj;

                // defaultValue is updated only on success, so a failed conversion keeps the
                // previous default.
                if (!result.IsError)
                {
                    this.defaultValue = obj;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes an error result rather than being thrown. If memberEntity
                // or SchemaEntity is missing, this also lands here.
                if (IsMap)
                    result = new DataResultService<object>(null, 500, STRUtils.Format(SR.MapColConvertException_ConverterStringTo, strValue, this.mapColumn.ColumnNameSource), ex);
                else
                    result = new DataResultService<object>(null, 500, STRUtils.Format(SR.MapColConvertException_ConverterStringToNotMapped, strValue), ex);
            }
            return result;
        }
        #endregion



        #region CONSTRUCTOR
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MapMemberEntity"/>
        /// </summary>
        public MapMemberEntity()
        {
        }
        #endregion
    }
}
