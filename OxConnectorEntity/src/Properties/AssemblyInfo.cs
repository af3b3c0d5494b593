using System.Reflection;

// Saved schemas carry this version (SchemaEntity.InternalVers).
[assembly: AssemblyFileVersion("1.0.0.0")]
