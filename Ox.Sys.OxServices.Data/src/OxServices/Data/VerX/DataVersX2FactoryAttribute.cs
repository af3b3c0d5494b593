/*
 * Chooses and runs the factory that builds a version record for a data type. NewDataVersX2 looks
 * for this attribute on the given type, inherited ones included, and uses the factory type the
 * attribute names; without one it uses the shared default, which builds DataVersion2. After the
 * record is built, the factory is freed only when it reports itself as not reusable and created
 * per call.
 */
using System;
using IxdeNia.Sys.AOP;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Data.VerX
{
  [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
  public sealed class DataVersX2FactoryAttribute : ITCAbstractFactoryAttribute
  {
    private static readonly IDataVersX2Factory defaultFactory = new _DataVersX2Factory();
    private static readonly Type _DataVersX2FactoryContract = typeof(IDataVersX2Factory);

    public static IDataVersX2 NewDataVersX2(IComponentVerX component, Type typeofDataVers)
    {
      // Example: a type without the attribute gives att null, so the shared default factory is
      // used, and because it reports itself reusable it is kept.
      DataVersX2FactoryAttribute att = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<DataVersX2FactoryAttribute, Type>(typeofDataVers, true);
      IDataVersX2Factory factory = null;
      try
      {
        if (att != null)
        {
          factory = att.NewFactory();
        }
        else
        {
          factory = defaultFactory;
        }
        // The owner passed to the factory is always null here.
        return factory.NewDataVers(null, component);
      }
      finally
      {
        if (!factory.IsReusable && factory.ReferenceType == IxdeNia.Sys.Interfaces.ReferenceInstanceClassType.NewInstance)
        {
          ClassUtils.FreeAndNull(ref factory);
        }
      }
    }

    public static IDataVersX2Factory DefaultFactory
    {
      get
      {
        return defaultFactory;
      }
    }

    public static Type DataVersX2FactoryContract
    {
      get
      {
        return _DataVersX2FactoryContract;
      }
    }

    #region Construc

    public DataVersX2FactoryAttribute(string fullNameType, bool ignoreCase)
      : base(fullNameType, ignoreCase)
    {
    }

    public DataVersX2FactoryAttribute(Type typeOf)
      : base(typeOf)
    {
    }

    #endregion

    #region public

    internal IDataVersX2Factory NewFactory()
    {
      return (IDataVersX2Factory)base.NewInstance();
    }

    #endregion

    #region public overide

    public override Type ContratManufacturedInstance
    {
      get
      {
        return _DataVersX2FactoryContract;
      }
    }

    #endregion
  }

}
