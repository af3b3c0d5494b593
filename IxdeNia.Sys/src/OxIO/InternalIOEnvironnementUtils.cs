/*
 * Shared converters, validators and type constants for the IOEnvironnement configuration classes.
 * The two CallbackValidator instances check that a configured type implements the factory or the
 * proxy interface, and DoCheckTypeOf throws a caller-chosen exception type when it does not.
 * Static field initializers run in textual order before the static constructor, which supplies
 * StringArrayConverter.
 */
using System;
using System.ComponentModel;
using System.Configuration;

using IxdeNia.Sys;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config.Helper;


namespace IxdeNia.Sys.OxIO
	{
	internal static class InternalIOEnvironnementUtils
		{
		/// <summary>
		/// Placeholder {0} receives the rejected type's full name and {1} the interface's full
		/// name.
		/// </summary>
		private const String cst_PatternErreurTypeOf = "Erreur dans le fichier .config. Le type : {0} n'implémente pas l'interface {1}";

		private static TypeConverter _ConverterString = StdValidatorsAndConvertersUtils.UpperTrimStringConverter;
		private static ConfigurationValidatorBase _NameValidator = new Utils.Classes.Configuration.ITCAlphaNumValidator();

		private static Type _TypeOfInterfaceFactoryDirInfo = typeof(IITCFactoryDirInfo);
		private static Type _TypeOfInterfaceProxyDirInfo = typeof(IITCProxyDirInfo);
		private static Type _TypeOfDefautFactoryDirInfo = typeof(ITCDefautFactoryDirInfo);
		private static Type _TypeOfDefautProxyDirInfo = typeof(ITCDefautProxyDirInfo);
		private static readonly Type _TypeOfStringArrayConverter = typeof(ComposantModel.ITCStringArrayConverter);

		/// <summary>
		/// Both accept values of type Type: a failing factory type raises
		/// TypeOfFactoryDirInfoInfoException and a failing proxy type raises
		/// TypeOfProxyDirInfoException.
		/// </summary>
		private static CallbackValidator _ValidatorTypeOfFactoryDirInfo = new CallbackValidator(typeof(Type), DoValidatorCallback_TypeOfFactoryDirInfo);
		private static CallbackValidator _ValidatorTypeOfProxyDirInfo = new CallbackValidator(typeof(Type), DoValidatorCallback_TypeOfProxyDirInfo);

		private static readonly TypeConverter _StringArrayConverter;

		static InternalIOEnvironnementUtils()
			{
			_StringArrayConverter = new ComposantModel.ITCStringArraySemiColonConverter();
			}

		public static TypeConverter StringArrayConverter {
			get { return _StringArrayConverter; }
			}

		public static Type TypeOfStringArrayConverter {
			get { return _TypeOfStringArrayConverter; }
			}

		public static Type TypeOfDefautFactoryDirInfo {
			get { return _TypeOfDefautFactoryDirInfo; }
			}

		public static Type TypeOfDefautProxyDirInfo {
			get { return _TypeOfDefautProxyDirInfo; }
			}

		public static TypeConverter ConverterString {
			get { return _ConverterString; }
			}

		public static ConfigurationValidatorBase NameValidator {
			get { return _NameValidator; }
			}

		public static Type TypeOfInterfaceProxyDirInfo {
			get { return _TypeOfInterfaceProxyDirInfo; }
			}

		public static Type TypeOfInterfaceFactoryDirInfo {
			get { return _TypeOfInterfaceFactoryDirInfo; }
			}

		public static TypeConverter ConverterType {
			get { return StdValidatorsAndConvertersUtils.TypeOfConverter; }
			}

		public static CallbackValidator ValidatorTypeOfFactoryDirInfo {
			get { return _ValidatorTypeOfFactoryDirInfo; }
			}

		public static CallbackValidator ValidatorTypeOfProxyDirInfo {
			get { return _ValidatorTypeOfProxyDirInfo; }
			}

		public static void DoValidatorCallback_TypeOfProxyDirInfo(Object value)
			{
			DoCheckTypeOf<TypeOfProxyDirInfoException>((Type)value, TypeOfInterfaceProxyDirInfo);
			}

		public static void DoValidatorCallback_TypeOfFactoryDirInfo(Object value)
			{
			DoCheckTypeOf<TypeOfFactoryDirInfoInfoException>((Type)value, TypeOfInterfaceFactoryDirInfo);
			}

		/// <summary>
		/// Compares by the interface's full name through CheckInterface. The exception is created
		/// by reflection from T and one formatted message, so T needs a constructor that takes a
		/// single String; for a type lacking the factory interface, the message names that type and
		/// the interface.
		/// </summary>
		public static void DoCheckTypeOf<T>(Type in_Type, Type in_CompareType) where T : ITCException
			{
			if (!in_Type.CheckInterface(in_CompareType.FullName)) {
				throw (Exception)ClassUtils.NewInstance(typeof(T), STRUtils.Format(cst_PatternErreurTypeOf, in_Type.FullName, in_CompareType.FullName));
				}
			}
		}
	}
