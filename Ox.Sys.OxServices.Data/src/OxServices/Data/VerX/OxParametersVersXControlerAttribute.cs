/*
 * Assembly-level attribute, allowed once per assembly, that hands its versioning type to the base
 * settings attribute. MetaData returns the assembly given to SetAssembly and stays null until that
 * call.
 */
using System;
using System.Reflection;

namespace Ox.Sys.OxServices.Data.VerX
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
	public sealed class OxParametersVersXControlerAttribute : _SettingVersXControlerAttribute
    {
        ICustomAttributeProvider _MetaData;

        internal void SetAssembly(Assembly assembly)
        {
            _MetaData = assembly;
        }

        protected override ICustomAttributeProvider MetaData
        {
            get { return _MetaData; }
        }

        public OxParametersVersXControlerAttribute(Type typeOfVerx)
            : base(typeOfVerx)
        {
        }
    }
}
