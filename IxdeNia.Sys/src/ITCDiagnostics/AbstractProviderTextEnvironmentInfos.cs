/*
 * Base for text providers bound to one formatting type. NewITCIdentifInstance accepts a member
 * only if it is a Type implementing the string format provider contract. It records that type as
 * ProviderTextInfo and then hands it to the base. The private FormatProvider builds an instance of
 * the recorded type on first read and keeps it until disposal, or for a non-persistent object
 * until the setter drops it. Both FormatText overloads throw NotSupportedException here, so a
 * subclass must override whichever one its callers use.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Serializable]
    public abstract class AbstractProviderTextEnvironmentInfos :
        ITCAbstractGuidInstanceInfo<IITCProviderTextEnvironmentInfos>, IITCProviderTextEnvironmentInfos
    {
        #region 'n Properties

        /// <summary>
        /// Set only by NewITCIdentifInstance, and the FormatProvider getter reads its TypeOf, so
        /// NewITCIdentifInstance must run before that getter.
        /// </summary>
        private IITCTypeInfo _ProviderTextInfo;
        private IITCStringFormatProvider _FormatProvider;

        #endregion

        #region Dispose

        /// <summary>
        /// The provider is freed first, then the type info; the finally block makes the base
        /// cleanup run even if freeing either one throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull<IITCStringFormatProvider>(ref _FormatProvider);
                ClassUtils.FreeAndNull<IITCTypeInfo>(ref _ProviderTextInfo);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        #region 'n Pprivate Properties

        private IITCStringFormatProvider FormatProvider
        {
            get
            {
                if (_FormatProvider == null)
                {
                    _FormatProvider = (IITCStringFormatProvider)ClassUtils.NewInstance(this._ProviderTextInfo.TypeOf);
                }
               
                return _FormatProvider;
            }
            // The assigned value is never stored. For a non-persistent instance the cached
            // provider is freed, so the next read of the getter creates a fresh one from
            // ProviderTextInfo.
            set
            {
                if (!IsPersistant)
                {
                    ClassUtils.FreeAndNull<IITCStringFormatProvider>(ref this._FormatProvider);
                    this._FormatProvider = null;
                }
            }
        }
        #endregion

        #region ITCInstanceSelfNamed Membres

        protected override IITCIdInstance<Guid, IITCProviderTextEnvironmentInfos> NewITCIdentifInstance( MemberInfo member)
        {
            Type formatProvider = member as Type;       
         
            // The cast to Object compares references, so the null left by a failed "as" cast is
            // caught whatever equality operator Type defines.
            if ((Object)formatProvider == null)
            {
                throw new ITCProviderTextEnvironmentInfosException("membe is not TypeOf : " +  member.Name);
            }

            if (!ClassUtils.CheckInterface(formatProvider,ITCRuntimeEnvironmentInfos.StringFormatProviderContract  , false))
            {
                throw new ITCProviderTextEnvironmentInfosException(formatProvider.FullName + " Not implement " + ITCRuntimeEnvironmentInfos.StringFormatProviderContract.FullName);   
            }
             // Recorded before the base call, so ProviderTextInfo is already set while the base
             // builds the identity.
             _ProviderTextInfo = new ITCTypeInfo(formatProvider);
            return base.NewITCIdentifInstance(formatProvider);
        }

        #endregion

        #region 'n Constructor

        protected AbstractProviderTextEnvironmentInfos(Type _TypeOfProviderText)
            : base(_TypeOfProviderText)
        {
        }
        public IITCTypeInfo ProviderTextInfo
        {
            get { return _ProviderTextInfo; }
        }


        #endregion

        #region IITCProviderTextEnvironmentInfos Membres


        public virtual String FormatText(IITCEnvironmentInfosElement environmentInfosElement, IITCEnvironmentInfos infos)
        {
            throw new System.NotSupportedException();
        }

        public virtual String FormatText(IITCEnvironmentInfosElement environmentInfosElement, IFormatProvider formatProvider, IITCEnvironmentInfos infos)
        {
            throw new System.NotSupportedException();
        }

        #endregion

    }
}
