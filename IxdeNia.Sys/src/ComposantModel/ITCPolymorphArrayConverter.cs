/*
 * Lets a property grid show an array as a named node whose children are its elements, each typed
 * by its runtime type rather than the declared element type. ConvertTo builds the node's text
 * through the inherited Manager. GetProperties creates one descriptor per element, and the nested
 * descriptor reads and writes one slot by its index.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Security.Permissions;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Convertisseur de texte pour les tableaux polymorphiques
    /// </summary>
    [HostProtection(SecurityAction.LinkDemand, SharedState=true)]
    public sealed class ITCPolymorphArrayConverter : ITCDisplayValueCollectionConverter
    {
        /// <seealso cref="TypeConverter.ConvertTo(ITypeDescriptorContext, CultureInfo, object, Type)"/>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
                throw new ITCArgNullException("destinationType");
            if (destinationType == typeof(string) && value is Array)
            {
                // Manager.DisplayName holds the last name computed, so after the first call it is
                // returned for any array. The default text for a string[] value is "String[]".
                if (Manager.DisplayName == null)
                    return Manager.GetDisplayName(context, culture, value, value.GetType().GetElementType().Name + "[]");
                    
                return Manager.DisplayName;
                
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <seealso cref="ExpandableObjectConverter.GetProperties(ITypeDescriptorContext,object,Attribute[])"/>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, 
            object value, Attribute[] attributes)
        {
            PropertyDescriptor[] properties = null;
            if (value.GetType().IsArray) 
            {
                Array valueArray = (Array)value;
                int valueArrayLength = valueArray.GetLength(0);
                properties = new PropertyDescriptor[valueArrayLength];

                Type typeOfArray = value.GetType();
                Type elementType = typeOfArray.GetElementType();

                for (int i = 0 ; i < valueArrayLength; i++) 
                {
                    object element = valueArray.GetValue(i);
                    // A null element falls back to the declared element type. For example, an
                    // object[] holding a string and a null gives children typed String and Object.
                    Type elementTypeToUse = (element != null ? element.GetType() : elementType);
                    properties[i] = new ITCPolymorphArrayPropertyDescriptor(typeOfArray, elementTypeToUse, i);
                }
            }

            return new PropertyDescriptorCollection(properties);
        }

        /// <seealso cref="ExpandableObjectConverter.GetPropertiesSupported(ITypeDescriptorContext)"/>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) 
        {
            return true;
        }

        private sealed class ITCPolymorphArrayPropertyDescriptor : TypeConverter.SimplePropertyDescriptor 
        {
            private int index;

            /// <summary>
            /// The property name is the index in brackets, for example "[2]", and this is the label
            /// shown for the child.
            /// </summary>
            public ITCPolymorphArrayPropertyDescriptor(Type arrayType, Type elementType, int index) 
                : base(arrayType, "[" + index + "]", elementType, null) 
            {
                this.index = index;
            }

            public override object GetValue(object instance) 
            {
                if (instance is Array) 
                {
                    Array arrayInstance = (Array) instance;
                    // An index at or past the current length returns null instead of throwing, so
                    // a descriptor built for a longer array reads null.
                    if (arrayInstance.GetLength(0) > this.index) 
                        return arrayInstance.GetValue(this.index);
                }
                return null;
            }

            /// <summary>
            /// The write goes into the array instance in place, so whoever holds that array
            /// reference sees the new element without the owning property being set.
            /// </summary>
            public override void SetValue(object instance, object value) 
            {
                if (instance is Array) 
                {
                    Array arrayInstance = (Array) instance;
                    if (arrayInstance.GetLength(0) > this.index) 
                        arrayInstance.SetValue(value, this.index);
                    OnValueChanged(instance, EventArgs.Empty);
                }
            }
        }
    }
}
