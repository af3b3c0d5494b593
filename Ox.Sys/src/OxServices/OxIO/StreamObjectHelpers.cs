/*
 * Holds two process-wide objects that the static constructor creates once: a stream factory and a
 * Base64 transformation with no formatting options. The factory comes from the
 * FileObjectEnvironment section when an active configuration manager returns it; otherwise it is
 * an InternalFactoryStream.
 */
using System;
using Ox.Sys.OxServices.OxIO.Configuration;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.OxIO
{
    internal static class StreamObjectHelpers
    {
        private static IFactoryManagerStream _FactoryTemporaryStreamObject;
        private static OxTransformationBase64 _TransformationBase64;

        static StreamObjectHelpers()
        {
            _FactoryTemporaryStreamObject = Init_FactoryTemporaryStreamObject();
            _TransformationBase64 = new OxTransformationBase64(IxdeNia.Sys.Utils.ITCBase64FormattingOptions.None);
        }

        private static IFactoryManagerStream Init_FactoryTemporaryStreamObject()
        {
            if (ConfigurationUtils.ActifConfigManager != null)
            {
                var fo = ConfigurationUtils.ActifConfigManager.GetApplicationSection(FileObjectEnvironment.Cst_NameSection) as IFileObjectEnvironment;
                if (fo != null)
                {
                    // The configured type needs a public parameterless constructor and must
                    // implement IFactoryManagerStream, or Activator or the cast throws. Because
                    // this runs in the static constructor, every later use of the class then fails
                    // with TypeInitializationException.
                    return (IFactoryManagerStream)Activator.CreateInstance(fo.FactoryManagerStreamInfo.TypeOf);
                }
            }
            return new InternalFactoryStream();
        }

        public static IFactoryManagerStream FactoryTemporaryStreamObject
        {
            get { return _FactoryTemporaryStreamObject; }
        }

        public static OxTransformationBase64 TransformationBase64
        {
            get { return _TransformationBase64; }
        }

    }
}
