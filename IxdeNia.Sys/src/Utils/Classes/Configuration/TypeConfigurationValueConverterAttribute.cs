/*
 * Class-level attribute naming, by type name, the TypeConverter for a configuration value.
 * InternalManagerValueConfiguration resolves the name and creates the converter when a value is
 * converted.
 */
using System;
using System.Configuration;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class TypeConfigurationValueConverterAttribute : ITCBaseAttribute
    {
        private string typeName;
        
        public TypeConfigurationValueConverterAttribute(string typeName)
        {
            if (STRUtils.IsNullOrEmpty(typeName))
                throw new ITCArgNullException("typeName n'est pas défini!");
            this.typeName = typeName;
        }
        public TypeConfigurationValueConverterAttribute(Type type)
        {
            // Stores the assembly-qualified name, so equality below treats it like the same name
            // given as a string.
            this.typeName = type.AssemblyQualifiedName;
        }

        public override bool Equals(object obj) 
        {
            TypeConfigurationValueConverterAttribute attr = obj as TypeConfigurationValueConverterAttribute;
            // Equality and the hash code both rest on the name alone, compared ordinally.
            return attr != null && attr.ConverterTypeName == this.typeName;
        }

        public override int GetHashCode()
        {
            return this.typeName.GetHashCode();
        }

        public string ConverterTypeName
        {
            get { return this.typeName; }
        }
    }
}
