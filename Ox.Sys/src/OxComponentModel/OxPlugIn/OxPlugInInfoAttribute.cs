/*
 * Attributes that describe plug-in classes and their actions. Each one keeps its texts in readonly
 * fields with two ways to read them. The protected TextValue, DescriptionValue and ToolTipValue
 * give the stored strings. The virtual Text, Description and ToolTip give what consumers see, and
 * OxSRPlugInActionInfoAttribute overrides them to treat the stored strings as resource names.
 * OxValidatorPlugInTypeAttribute creates its validator in its constructor and forwards Validate to
 * it.
 */
using System;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Text, description and tooltip of a plug-in class, and whether it is ignored or loaded at
    /// start.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    public class OxPlugInInfoAttribute : OxBaseAttribute, _IOxAddOnInformation
    {
        private readonly string text;
        private readonly string description;
        private readonly string toolTip;

        /// <summary>
        /// Leaves all three texts null, so only Ignore and AutoLoad can then be set, as named
        /// arguments.
        /// </summary>
        public OxPlugInInfoAttribute()
        {
        }

        public OxPlugInInfoAttribute(string text)
        {
            this.text = text;
        }

        public OxPlugInInfoAttribute(string text, string description, string toolTip)
            : this(text)
        {
            this.description = description;
            this.toolTip = toolTip;
        }

        protected string TextValue { get { return text; } }
        protected string DescriptionValue { get { return description; } }
        protected string ToolTipValue { get { return toolTip; } }

        public virtual string Text { get { return text; } }
        public virtual string Description { get { return description; } }
        public virtual string ToolTip { get { return toolTip; } }

        public bool Ignore { get; set; }

        public bool AutoLoad { get; set; }
    }

    /// <summary>
    /// One action of a plug-in class: its uid, menu group, texts and sort key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = true)]
    public class OxPlugInActionInfoAttribute : OxCommandIdAttribute, IOxPlugInActionInfoAttribute
    {
        private readonly string text;
        private readonly string description;
        private readonly string toolTip;

        /// <summary>
        /// The uid goes to OxCommandIdAttribute, and this constructor leaves the description and
        /// tooltip null.
        /// </summary>
        public OxPlugInActionInfoAttribute(string uid, string text)
            : base(uid)
        {
            this.text = text;
        }

        public OxPlugInActionInfoAttribute(string uid, string text, string description, string toolTip)
            : this(uid, text)
        {
            this.description = description;
            this.toolTip = toolTip;
        }

        /// <summary>
        /// An action must carry a non-empty uid, unlike OxPlugInAssemblyAttribute, which allows an
        /// empty one.
        /// </summary>
        protected override bool AutorisedEmptyUid { get { return false; } }

        protected string TextValue { get { return text; } }
        protected string DescriptionValue { get { return description; } }
        protected string ToolTipValue { get { return toolTip; } }

        public virtual string Text { get { return text; } }
        public virtual string Description { get { return description; } }
        public virtual string ToolTip { get { return toolTip; } }

        public bool Ignore { get; set; }

        public object Key { get; set; }
    }

    /// <summary>
    /// Action whose texts are resource names read through an SR provider.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = true)]
    public sealed class OxSRPlugInActionInfoAttribute : OxPlugInActionInfoAttribute
    {
        private readonly Type typeOfSRProvider;

        public OxSRPlugInActionInfoAttribute(Type srProvider, string uid, string text, string description, string toolTip)
            : base(uid, text, description, toolTip)
        {
            // Null is rejected before CheckSRProvider runs, so the error names the srProvider
            // argument.
            if (srProvider == null)
                throw new OxArgumentNullException("srProvider");
            // The check runs once per attribute instance, and reflection builds a new attribute
            // instance each time it reads the attribute.
            SRAttributeControler.CheckSRProvider(srProvider);
            this.typeOfSRProvider = srProvider;
        }

        public override string Text
        {
            // The text is resolved on every read and not cached. TextValue is the resource name
            // given to the constructor, and the provider turns it into the displayed string.
            get { return SRAttributeControler.GetString(this.typeOfSRProvider, base.TextValue); }
        }

        public override string Description
        {
            get { return SRAttributeControler.GetString(this.typeOfSRProvider, base.DescriptionValue); }
        }

        public override string ToolTip
        {
            get { return SRAttributeControler.GetString(this.typeOfSRProvider, base.ToolTipValue); }
        }

        public Type TypeOfSRProvider { get { return typeOfSRProvider; } }
    }

    /// <summary>
    /// Names the validator of the plug-in types a plug-in factory accepts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OxValidatorPlugInTypeAttribute : OxBaseAttribute, IOxValidatorPlugInType
    {
        private readonly IOxValidatorPlugInType validator;

        public OxValidatorPlugInTypeAttribute(Type typeOfValidator)
        {
            if (typeOfValidator == null)
                throw new OxArgumentNullException("typeOfValidator");
            // Passing true for nonPublic lets the validator have a non-public parameterless
            // constructor. A type that does not implement IOxValidatorPlugInType fails the cast
            // with an InvalidCastException.
            this.validator = (IOxValidatorPlugInType)Activator.CreateInstance(typeOfValidator, true);
        }

        public void Validate(Type typeOfPlugIn)
        {
            // The attribute implements IOxValidatorPlugInType itself, so it can stand in for its
            // validator.
            this.validator.Validate(typeOfPlugIn);
        }
    }
}
