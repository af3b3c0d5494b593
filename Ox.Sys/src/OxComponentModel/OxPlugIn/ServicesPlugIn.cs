/*
 * Provides a fixed set of plug-in service objects. Each factory, builder and handler is created
 * once in a static readonly field, and every instance of the class hands out those same shared
 * objects through its properties. GetPlugInfo passes the assembly straight to the shared builder.
 * The validator is worked out once during type initialisation from an attribute on the plug-in
 * factory's type, so it depends on the field order described below.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal class ServicesPlugIn : IOxPlugInServices
    {
        /// <summary>
        /// Reads the validator attribute from FactoryPlugIn's type; it yields null if that
        /// attribute is removed.
        /// </summary>
        static private IOxValidatorPlugInType GetValidator()
        {
            // The lookup uses the runtime type of the factory object, which is FactoryPlugIn, not
            // the IOxFactoryPlugIn interface, so the attribute is read from that class.
            return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxValidatorPlugInTypeAttribute, Type>(_FactoryPlugIn.GetType(), false);

        }

        /// <summary>
        /// These are created when the type initialises, before any instance exists, and being
        /// readonly they are never replaced afterwards.
        /// </summary>
        readonly static IOxFactoryCommandId _FactoryCommanId =new FactoryCommandId();
        readonly static IOxFactoryPlugInInfo _FactoryPlugInInfo = new FactoryPlugInInfo();
        readonly static IOxBuilderPlugInServices _BuilderPlugIn = new BuilderPlugInServices();
        readonly static IOxFactoryPlugInActionInfo _FactoryPlugInActionInfo = new FactoryPlugInActionInfo();
        readonly static IOxFactoryPlugInProcessor _FactoryPlugInProcessor = new FactoryPlugInProcessor();
        readonly static IOxFactoryPlugIn _FactoryPlugIn = new FactoryPlugIn();
        readonly static IOxFactoryPlugInProcessorHandler defaultFactoryPlugInProcessorHandler = new FactoryPlugInProcessorHandler();
        readonly static IOxFactoryTreeCommandId _FactoryTreeCommandId = new FactoryTreeCommandId();
        readonly static IOxFactoryCommandIdInfo _FactoryCommandIdInfo = new FactoryCommandIdInfo();
        /// <summary>
        /// Must stay after _FactoryPlugIn, because static fields initialise in textual order and
        /// GetValidator reads _FactoryPlugIn.
        /// </summary>
        readonly static IOxValidatorPlugInType _ValidatorPlugInType = ServicesPlugIn.GetValidator();

        /// <summary>
        /// The constructor is empty because all state is static, so any number of instances share
        /// the same objects.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public ServicesPlugIn()
        {
        }

        #region IOxServicesPlugIn Members

        public IOxFactoryTreeCommandId FactoryTreeCommandId
        {
            get { return _FactoryTreeCommandId; }
        }

        public IOxFactoryPlugIn FactoryPlugIn
        {
            get { return _FactoryPlugIn; }
        }

        #endregion

        #region IOxPlugInServices Members

        public IOxBuilderPlugInServices BuilderPlugInServices
        {
            get { return _BuilderPlugIn; }
        }

        /// <summary>
        /// Virtual so a derived service set can supply another command id factory; the default
        /// instance is shared across all instances.
        /// </summary>
        public virtual IOxFactoryCommandId FactoryCommandId
        {
            get {
                return _FactoryCommanId;
            }
        }

        public IOxFactoryPlugInActionInfo FactoryPlugInActionInfo
        {
            get { return _FactoryPlugInActionInfo; }
        }

        /// <summary>
        /// This property is also virtual, so a derived class can return a different info factory
        /// while the other services stay shared.
        /// </summary>
        public virtual IOxFactoryPlugInInfo FactoryPlugInInfo
        {
            get { return _FactoryPlugInInfo; }
        }

        public IOxPlugInInfo[] GetPlugInfo(System.Reflection.Assembly plugInAssembly)
        {
            // This goes through the same builder that BuilderPlugInServices returns, so both
            // routes give the same result for a given assembly.
            return _BuilderPlugIn.GetPlugInfo(plugInAssembly);
        }

        public IOxFactoryPlugInProcessor FactoryProcessor
        {
            get { return _FactoryPlugInProcessor; }
        }

        public IOxFactoryPlugInProcessorHandler FactoryPlugInProcessorHandler
        {
            get { return defaultFactoryPlugInProcessorHandler; }
        }

        public IOxFactoryCommandIdInfo FactoryCommandIdInfo
        {
            get { return _FactoryCommandIdInfo; }
        }

        public IOxValidatorPlugInType ValidatorPlugInType
        {
            // This value is fixed at type initialisation and never read again, so it stays the
            // same, possibly null, for the life of the AppDomain.
            get { return _ValidatorPlugInType; }
        }

        #endregion
    }
}
