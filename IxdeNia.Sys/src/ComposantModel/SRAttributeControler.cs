/*
 * Attributes whose description or display name is a resource key, resolved through a provider type
 * each time the text is read. Each constructor checks that the key is not empty and the provider
 * implements IITCSRProvider, then stores the key in the base attribute's value. The overridden
 * getter passes provider type and key to SRAttributeControler.GetString. The controller keeps one
 * provider instance per type in a synchronized Hashtable, created on first use and reused
 * afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed class ITCSRDescriptionAttribute : ITCDescriptionAttribute
	{
		private Type typeOfSRProvider;

		public Type TypeOfSRProvider
		{
			get { return typeOfSRProvider; }
		}

		/// <summary>
		/// Resolved on every read, so the text is whatever the provider's SR returns for the key at
		/// that moment.
		/// </summary>
		public override string Description
		{
			get
			{
				return SRAttributeControler.GetString(typeOfSRProvider, DescriptionValue);
			}
		}

		public ITCSRDescriptionAttribute(string resourceName, Type srProvider)
		{
			if (srProvider == null)
				throw new ITCArgNullException("srProvider");
			// Checks run before anything is stored, so an invalid provider type fails when the
			// attribute is constructed, which happens when it is read through reflection.
			if (STRUtils.IsNullOrEmpty(resourceName))
				throw new ITCArgNullException("resourceName");
			SRAttributeControler.CheckSRProvider(srProvider);
			typeOfSRProvider = srProvider;
			DescriptionValue = resourceName;
		} //ITCSRDescriptionAttribute
	} //ITCSRDescriptionAttribute

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
	public sealed class ITCSRDisplayNameAttribute : ITCDisplayNameAttribute
	{
		private Type typeOfSRProvider;

		public Type TypeOfSRProvider
		{
			get { return typeOfSRProvider; }
		}

		public override string DisplayName
		{
			get
			{
				return SRAttributeControler.GetString(typeOfSRProvider, DisplayNameValue);
			} //get DisplayName
		} //DisplayName

        public ITCSRDisplayNameAttribute(string resourceName, Type srProvider)
		{
			if (srProvider == null)
				throw new ITCArgNullException("srProvider");
			if (STRUtils.IsNullOrEmpty(resourceName))
				throw new ITCArgNullException("resourceName");
			SRAttributeControler.CheckSRProvider(srProvider);
			typeOfSRProvider = srProvider;
			DisplayNameValue = resourceName;
		} //ITCSRDisplayNameAttribute
	} //ITCSRDisplayNameAttribute

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class ITCSRDisplayNameCollectionAttribute : ITCDisplayValueCollectionAttribute
	{
		private Type typeOfSRProvider;

		public Type TypeOfSRProvider
		{
			get { return typeOfSRProvider; }
		}

		public override string DisplayName
		{
			get
			{
				// DisplayValue holds the resource key here; the base displayName field stays null
				// and is bypassed by this override.
				return SRAttributeControler.GetString(typeOfSRProvider, DisplayValue);
			} //get DisplayName
		} //DisplayName

        public ITCSRDisplayNameCollectionAttribute(string resourceName, Type srProvider)
		{
			if (srProvider == null)
				throw new ITCArgNullException("srProvider");
			if (STRUtils.IsNullOrEmpty(resourceName))
				throw new ITCArgNullException("resourceName");
			SRAttributeControler.CheckSRProvider(srProvider);
			typeOfSRProvider = srProvider;
			DisplayValue = resourceName;
		} //ITCSRDisplayNameCollectionAttribute
	} //ITCSRDisplayNameCollectionAttribute

    public static class SRAttributeControler
    {
        private static Type _SRProviderContract;

        private static Hashtable _SRProviders;

        static SRAttributeControler()
		{
			_SRProviderContract = typeof(IITCSRProvider);

			_SRProviders = Hashtable.Synchronized(new Hashtable());
		} //SRAttributeControler

		public static Type SRProviderContract
		{
			get	{	return SRAttributeControler._SRProviderContract;}
		} //SRProviderContract

		/// <summary>
		/// Throws ITCInvalidSRProviderException naming the required interface when the type does
		/// not implement IITCSRProvider.
		/// </summary>
		public static void CheckSRProvider(Type typeOfSRProvider)
		{
			if (!ClassUtils.CheckInterface(typeOfSRProvider,	_SRProviderContract, false))
				throw new ITCInvalidSRProviderException("typeOfSRProvider not implemented :" + _SRProviderContract.FullName);
		} //CheckSRProvider

		private static IITCSRProvider GetProvider(Type typeOfSRProvider)
		{
			// The first request for a type creates and caches its provider; later requests reuse
			// that instance for every attribute naming the same type.
			if (!_SRProviders.ContainsKey(typeOfSRProvider))
				_SRProviders[typeOfSRProvider] = ClassUtils.NewInstance(typeOfSRProvider, true);
			return (IITCSRProvider) _SRProviders[typeOfSRProvider];
		} //GetProvider

		public static string GetString(Type typeOfSRProvider, string resourceName)
		{
			return GetProvider(typeOfSRProvider).SR.GetString(resourceName);
		} //GetString

    }

}
