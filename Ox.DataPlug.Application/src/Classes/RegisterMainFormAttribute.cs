using System;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace Ox.DataPlug.Application.Classes
{
    /// <summary>
    /// Registers a main window under its reference name ("MAIN", "MAINQUICKCONNECT"); the
    /// application context creates the one its mode asks for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterMainFormAttribute : InfosRegisterClassAttribute
    {
        public RegisterMainFormAttribute(string nameRef)
            : base(nameRef)
        {
        }

        public override ITCInfosClass NewInfosClass(Type type)
        {
            return new InfosMainForm(NameRef, type);
        }

        [Serializable]
        private sealed class InfosMainForm : ITCInfosClass
        {
            public InfosMainForm(string nameRef, Type type)
                : base(nameRef, type)
            {
            }
        }
    }
}
