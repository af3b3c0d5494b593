/*
 * Holds a plug-in title for one culture, with the culture name stored as the case-sensitive string
 * identifier of the base comparer class, and formats it for display. CultureName reads and writes
 * that identifier and turns the base's identifier-setting failure into a read-only-property error.
 * Copy and Clone build a new instance with the same culture name and title. SRTitlePlugInConverter
 * shows an instance as a bracketed string whose form depends on which of identifier and title are
 * present.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Security.Permissions;
    using IxdeNia.Sys;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ComposantModel;
    using IxdeNia.Sys.ITCReflection;


    [ITCDisplayValueExpandableObjectConverter("SRTitlePlugIn")]
    [TypeConverter(typeof(SRTitlePlugInConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", ElementName = "SRTitle")]
    [Serializable]
    public sealed class OxSRTitlePlugIn : ITCStringIdInstanceComparer<IOxSRTitlePlugIn>, IOxSRTitlePlugIn
    {
        /// <summary>
        /// Passes culture.Name to the string constructor, so culture must not be null.
        /// </summary>
        public OxSRTitlePlugIn(CultureInfo culture) : this(culture.Name)
        {
        }
        /// <summary>
        /// XmlSerializer, which the XmlRoot attribute is used with, needs a public parameterless
        /// constructor to create instances.
        /// </summary>
        public OxSRTitlePlugIn()  : base(StringIdComparerType.CaseSensitive)
        {
        }
        public OxSRTitlePlugIn(string cultureName) : base(cultureName, StringIdComparerType.CaseSensitive)
        {
        }

        [System.ComponentModel.Editor("OxServices.Design.ApplicationDomain.Loader.OxNameCultureInfoEditor, OxServices.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string CultureName
        {
            get { return Id; }
            set
            {
                try
                {
                    // If the base class refuses the new identifier, its
                    // ITCSetIdentifInstanceException is rethrown as OxReadOnlyPropertyException,
                    // with the original kept as the inner exception.
                    SetId(value);
                }
                catch (IxdeNia.Sys.ITCReflection.ITCSetIdentifInstanceException e)
                {
                    throw new Ox.Sys.ModelException.OxReadOnlyPropertyException("CultureName is ReadOnly", e);
                }
            }
        }
        public string Title
        {
            get;
            set;
        }
        public IOxSRTitlePlugIn Copy()
        {
            // The copy goes through the culture-name constructor, so it gets the same identifier
            // and title but is a separate object.
            return new OxSRTitlePlugIn(CultureName) { Title = Title };
        }        
        public object Clone()
        {
            return Copy();
        }


    }

    [System.Security.Permissions.HostProtection(System.Security.Permissions.SecurityAction.LinkDemand, SharedState = true)]
    internal sealed class SRTitlePlugInConverter : ExpandableObjectConverter
    {
        const string frmt_ID_Title = "[{0}:{1}]";
        const string frmt_TitleOrId = "[{0}]";
        const string frmt_Unknow = "[Not defined]";


        /// <summary>
        /// Examples: Id "fr-FR" with title "Titre" gives "[fr-FR:Titre]", Id "fr-FR" with no title
        /// gives "[fr-FR]", no Id with title "Titre" gives "[Titre]", and neither gives "[Not
        /// defined]". Only a null Id takes the first branch, so an empty Id with no title gives
        /// "[]". Other target types or values go to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is IOxSRTitlePlugIn)
            {
                IOxSRTitlePlugIn SRV = (IOxSRTitlePlugIn)value;
                if (SRV.Id == null)
                {
                    if (!STRUtils.IsNullOrEmpty(SRV.Title)) return STRUtils.Format(culture, frmt_TitleOrId, SRV.Title);
                    return frmt_Unknow;
                }
                if (!STRUtils.IsNullOrEmpty(SRV.Title)) return STRUtils.Format(culture, frmt_ID_Title, SRV.Id, SRV.Title);
                return STRUtils.Format(culture, frmt_TitleOrId, SRV.Id);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}
