/*
 * Describes one callable web service method and forwards calls to
 * InnerURLServices.CallMethodService. WebMethodInfo keeps the method name, address, parameter
 * description and send mode, and picks a validator from the parameter's type when a description is
 * given. On each call it puts the value into either the query or the form array according to the
 * mode. It validates the value first when it can and returns a validation failure without calling
 * the service. WebPropertyInfos<T> supplies the parameter description, naming it after T's XML
 * root element.
 */
using System;
using System.Xml.Serialization;
using IxdeNia.Sys.Network.HTTPTransport;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Helpers;

namespace Ox.ProxyApplicationServices.Configuration
{
    internal sealed class WebMethodInfo
    {
        private String nameMethod;
        private Ox.Sys.OxServices.IServiceValidator validator;
        private string url;
        private Ox.Sys.OxServices.IServicePropertyInfos propertyInfos;
        private ModeSendValue mode;

        public Ox.Sys.OxServices.IServicePropertyInfos PropertyInfos
        {
            get { return propertyInfos; }
        }

        public String NameMethod
        {
            get { return nameMethod; }
        }

        public string Url
        {
            get { return url; }
        }

        public Ox.Sys.OxServices.IServiceValidator Validator
        {
            get { return validator; }
        }

        public ModeSendValue Mode
        {
            get { return mode; }
        }
  
        /// <summary>
        /// A null propertyInfos leaves validator null, which turns validation off for every call.
        /// </summary>
        public WebMethodInfo(String nameMethod, String url, IServicePropertyInfos propertyInfos, ModeSendValue mode)
        {
            this.nameMethod = nameMethod;

            if(propertyInfos != null)
            {
                validator = ServiceValidatorHelper.GetServiceValidator(propertyInfos.TypeOfValue);
            }

            this.url = url;
            this.propertyInfos = propertyInfos;
            this.mode = mode;
        }

        /// <summary>
        /// The nameMethod argument, not the field of the same name, is what gets forwarded. A null
        /// value skips both the mode switch and validation, so the service is called with both
        /// arrays null.
        /// </summary>
        internal T CallMethodService<T>(BaseProxyApplicationService owner, String nameMethod, IWSIdentity identity, Object value) where T : ResultService
        {
            Object[] form = null;
            Object[] query = null;

            if (value != null)
            {
                switch (mode)
                {
                    case ModeSendValue.Query:
                        query = new object[] { value };
                        form = null;
                        break;
                    case ModeSendValue.Form:
                        form = new object[] { value };
                        query = null;
                        break;
                    // Reached only for ModeSendValue values other than Query and Form, such as an
                    // integer cast to the enum.
                    default:
                        throw new Ox.Sys.ModelException.OxTechnicalException();
                }

                if (validator != null)
                {
                    // The validator must also accept this property description; otherwise the
                    // value goes out unchecked.
                    if (validator.CanValidate(propertyInfos))
                    {
                        IResult result = validator.Validate(propertyInfos, value);
                        if (result.IsError)
                        {
                            // T needs a public parameterless constructor, or CreateInstance throws
                            // instead of returning the failure.
                            T newT = Activator.CreateInstance<T>();
                            newT.SetResult(result);
                            return newT;
                        }
                    }
                }

            }

            return InnerURLServices.CallMethodService<T>(owner, nameMethod, identity, form, query, this);

        }
    }

    internal sealed class WebPropertyInfos<T> : IServicePropertyInfos
    {
        private Type typeOfValue = typeof(T);
        private T defaultValue = default(T);
        private String name;

        public String Name
        {
            get { return name; }
        }

        public Type TypeOfValue
        {
            get { return typeOfValue; }
        }

        public object DefaultValue
        {
            get { return defaultValue; }
        }

        private Ox.Sys.OxServices.ServicePropertyOptions options;

        public Ox.Sys.OxServices.ServicePropertyOptions Options
        {
            get { return options; }
        }

        /// <summary>
        /// Defaults to the default value of T, the IsRequired option and form sending.
        /// </summary>
        public WebPropertyInfos()
            :
            this(default(T), Ox.Sys.OxServices.ServicePropertyOptions.IsRequired, ModeSendValue.Form)
        {           
        }

        public WebPropertyInfos(T defaultValue, Ox.Sys.OxServices.ServicePropertyOptions options, ModeSendValue mode)
        {
            this.defaultValue = defaultValue;
            this.options = options;
            
            // The name comes from T's XmlRoot element name and is also returned as IdentifName and
            // FieldName.
            name = SerializationUtils.GetXmlRootAttribute(typeOfValue).ElementName;
        }

        #region IServicePropertyInfos Membres

        public string IdentifName
        {
            get { return name; }
        }

        public string FieldName
        {
            get { return name; }
        }

        /// <summary>
        /// Always 0, so every description built here reports the same order.
        /// </summary>
        public int Order
        {
            get { return 0; }
        }
        #endregion
    }

    /// <summary>
    /// Query puts the value in the query array and Form puts it in the form array;
    /// CallMethodService throws for any other value.
    /// </summary>
    internal enum ModeSendValue { Query, Form }
}
