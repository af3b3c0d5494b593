/*
 * Static helpers for building, copying, casting, filtering and disposing arrays and lists. Most
 * helpers build on a few core ones. IsElementListe means "not null and Count above zero", and many
 * methods use it to decide whether input counts as empty. CreateArray turns an enumerable into an
 * array. ArrayInnerCast converts each element through Converter. Disposal follows one of two
 * paths: the generic DisposeAll calls Dispose itself, and the non-generic one hands each element
 * to ClassUtils.FreeObject and wraps any failure in ClassUtilsException. The class holds no state
 * besides the name constants passed to exceptions.
 */
namespace IxdeNia.Sys.Utils
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using IxdeNia.Sys;
	using IxdeNia.Sys.ITCCollection;
	using IxdeNia.Sys.Utils.Classes;

	public static class CollectionUtils
	{
		#region Constructors (1) 

		static CollectionUtils() { }

		#endregion Constructors 

		/// <summary>
		/// Parameter and method names passed to the exceptions thrown below, so a failure names its
		/// source.
		/// </summary>
		private const string STR_Collection = "collection";
		private const string STR_Enumerable = "enumerable";
		private const string STR_CopyToArray = "CopyToArray";
		private const string STR_Source = "source";
		private const string STR_Filter = "filter";
		private const string STR_DisposeAll = "DisposeAll";
		private const string STR_ClearAndDispose = "ClearAndDispose";
		private const string STR_ExceptionLevee = "Exception levée!";

		public static List<T> EmptyList<T>()
		{
			return new List<T>(0);
		}

		public static T[] EmptyArray<T>()
		{
			return new T[0];
		}

		public static KeyValuePair<T, U>[] NewKeyValue<T, U>(T[] in_ArrayKey, U[] in_ArrayValue)
		{
			// Both arrays must be non-null, non-empty and of equal length, and pairs are made by
			// index: keys {a,b} with values {1,2} give [(a,1),(b,2)].
			if (!IsElementArray(in_ArrayKey)) throw new ITCArgumentException("in_ArrayKey doit comporter au moins un élément");
			if (!IsElementArray(in_ArrayValue)) throw new ITCArgumentException("in_ArrayValue doit comporter au moins un élément");
			if (in_ArrayKey.Length != in_ArrayValue.Length) throw new ITCArgumentException("in_ArrayKey et in_ArrayValue doivent comporter le même nombre d'éléments");
			KeyValuePair<T, U>[] kpv = new KeyValuePair<T, U>[in_ArrayKey.Length];
			for (int i = 0; i < in_ArrayKey.Length; i++)
			{
				kpv[i] = new KeyValuePair<T, U>(in_ArrayKey[i], in_ArrayValue[i]);
			}
			return kpv;
		}

		public static KeyValuePair<T, U> NewKeyValue<T, U>(T in_Key, U in_Value)
		{
			return new KeyValuePair<T, U>(in_Key, in_Value);
		}

		public static KeyValuePair<string, object> NameKeyValueConvert<T>(string in_Name, T in_Value)
		{
			return new KeyValuePair<string, object>(in_Name, in_Value);
		}

		public static KeyValuePair<string, object> NameKeyValue(string in_Name, object in_Value)
		{
			return new KeyValuePair<string, object>(in_Name, in_Value);
		}

		public static KeyValuePair<string, T> NameKeyValue<T>(string in_Name, T in_Value)
		{
			return new KeyValuePair<string, T>(in_Name, in_Value);
		}

		public static IList ListToReadOnly(this IList in_Liste)
		{
			return new ITCReadOnlyList(in_Liste);
		}

		public static IList<T> ListToReadOnly<T>(this IList<T> in_Liste)
		{
			return new ITCReadOnlyCollection<T>(in_Liste);
		}

		/// <summary>
		/// Array implements ICollection, so this goes to the non-generic overload, and a null array
		/// gives false.
		/// </summary>
		public static bool IsElementArray(this Array in_Array)
		{
			return IsElementListe(in_Array);
		}

		public static bool IsElementListe<T>(this ICollection<T> in_Liste)
		{
			return in_Liste != null && in_Liste.Count > 0;
		}

		public static bool IsElementListe(this ICollection in_Liste)
		{
			return in_Liste != null && in_Liste.Count > 0;
		}

		/// <summary>
		/// A List&lt;T&gt; is both collections above: this picks one for it.
		/// </summary>
		public static bool IsElementListe<T>(this List<T> in_Liste)
		{
			return IsElementListe((ICollection<T>)in_Liste);
		}

		public static List<T> NewList<T>(params T[] in_Value)
		{
			return new List<T>(in_Value);
		}

		public static IList<T> ConvertToList<T>(IEnumerable enumerable)
		{
			return ConvertToList<T>(enumerable, false);
		}

		public static IList<T> ConvertToList<T>(IEnumerable enumerable, bool readOnly)
		{
			// The foreach casts each element to T, so an element of another type throws
			// InvalidCastException partway through, and a null enumerable throws before any
			// element is read.
			List<T> lstRetour = new List<T>();
			foreach (T tValue in enumerable)
			{
				lstRetour.Add(tValue);
			}
			if (readOnly)
			{
				// The read-only wrapper is built over the fresh copy, not over the caller's
				// enumerable.
				return ListToReadOnly<T>(lstRetour);
			}
			return lstRetour;
		}

		public static List<T> CreateList<T>(ICollection collection)
		{
			if (collection == null) throw new ITCArgNullException(STR_Collection);
			// CopyTo fills a T[] sized from Count, so elements that are not of type T make CopyTo
			// throw.
			T[] arrayT = new T[collection.Count];
			collection.CopyTo(arrayT, 0);
			return new List<T>(arrayT);
		}

		public static List<TOutPut> ListInnerCast<TInput, TOutPut>(IEnumerable<TInput> collection)
		{
			// There is no constraint linking the two types, so each element is checked only at run
			// time through Converter.
			return new List<TOutPut>(ArrayInnerCast<TInput, TOutPut>(CreateArray<TInput>(collection)));
		}

		public static List<TOutPut> ListCast<TInput, TOutPut>(this IEnumerable<TInput> collection) where TInput : TOutPut
		{
			return new List<TOutPut>(ArrayCast<TInput, TOutPut>(CreateArray<TInput>(collection)));
		}

		public static T[] NewArray<T>(T in_Instance1, T in_Instance2, T in_Instance3, T in_Instance4)
		{
			return new T[4] { in_Instance1, in_Instance2, in_Instance3, in_Instance4 };
		}

		public static T[] NewArray<T>(T in_Instance1, T in_Instance2, T in_Instance3)
		{
			return new T[3] { in_Instance1, in_Instance2, in_Instance3 };
		}

		public static T[] NewArray<T>(T in_Instance1, T in_Instance2)
		{
			return new T[2] { in_Instance1, in_Instance2 };
		}

		public static T[] NewArray<T>(T in_Instance1)
		{
			return new T[1] { in_Instance1 };
		}

		public static T[] CreateArray<T>(IEnumerable<T> enumerable)
		{
			if (enumerable == null) throw new ITCArgNullException(STR_Enumerable);
			// An input that is already a T[] is returned as the same instance, not copied, so
			// writing to the result changes the caller's array.
			if (enumerable is T[]) return (T[])enumerable;
			List<T> lsttValue = new List<T>(enumerable);
			return lsttValue.ToArray();
		}

		/// <summary>
		/// Copies the list into a TInput[] and then widens every element to TOutPut.
		/// </summary>
		public static TOutPut[] ToArray<TInput, TOutPut>(IList<TInput> list) where TInput : TOutPut
		{
			TInput[] objs = new TInput[list.Count];
			list.CopyTo(objs, 0);
			return CollectionUtils.ArrayCast<TInput, TOutPut>(objs);
		}

		public static T[] ToArray<T>(ICollection<T> list)
		{
			T[] objs = new T[list.Count];
			list.CopyTo(objs, 0);
			return objs;
		}

		public static T[] ToArray<T>(IList<T> list)
		{
			T[] objs = new T[list.Count];
			list.CopyTo(objs, 0);
			return objs;
		}

		#region Functions Private 1 (1) 

		/// <summary>
		/// Going through object lets this cast compile for any two type parameters. At run time it
		/// is an unboxing or reference cast, so a boxed int cast to long throws
		/// InvalidCastException.
		/// </summary>
		private static TOutPut Converter<TInput, TOutPut>(TInput in_Input)
		{
			return (TOutPut)(object)in_Input;
		}

		#endregion Functions 

		public static object[] ArrayCastToObject<TInput>(TInput[] in_Array)
		{
			return ArrayCast<TInput, object>(in_Array);
		}

		public static TOutPut[] ArrayInnerCast<TInput, TOutPut>(TInput[] in_Array)
		{
			return Array.ConvertAll<TInput, TOutPut>(in_Array, Converter<TInput, TOutPut>);
		}

		/// <summary>
		/// TOutPut derives from TInput, so this is a downcast that throws if any element is not a
		/// TOutPut.
		/// </summary>
		public static TOutPut[] ArrayCastSet<TInput, TOutPut>(TInput[] in_Array) where TOutPut : TInput
		{
			return ArrayInnerCast<TInput, TOutPut>(in_Array);
		}

		/// <summary>
		/// TInput derives from TOutPut, so every element converts and the cast cannot fail on an
		/// element.
		/// </summary>
		public static TOutPut[] ArrayCast<TInput, TOutPut>(this TInput[] in_Array) where TInput : TOutPut
		{
			return ArrayInnerCast<TInput, TOutPut>(in_Array);
		}

		public static T[] CopyToArray<T>(this ICollection source)
		{
			try
			{
				// Any failure, including a null source or elements of the wrong type, is rethrown
				// as ClassUtilsException carrying the method name.
				T[] arrayRetour = new T[source.Count];
				source.CopyTo(arrayRetour, 0);
				return arrayRetour;
			}
			catch (Exception ex)
			{
				throw new ClassUtilsException(STR_CopyToArray, "Erreur lors de la copy!", ex);
			}
		}

		public static T[] CopyToArray<T>(this Array source)
		{
			try
			{
				// Calls the int-size overload; for source.Length 3 this makes a T[3], which
				// Array.Copy then fills.
				T[] arrayRetour = NewArray<T>(source.Length);
				Array.Copy(source, arrayRetour, source.Length);
				return arrayRetour;
			}
			catch (Exception ex)
			{
				throw new ClassUtilsException(STR_CopyToArray, "Erreur lors de la copy!", ex);
			}
		}

		public static T[] NewArray<T>(int size)
		{
			// A negative size throws, and zero gives an empty array.
			if (size < 0) throw new ITCFonctionsException("NewArray : size ne peut pas être négatif!");
			if (size == 0) return new T[0];
			return new T[size];
		}

		/// <summary>
		/// Prepends in_Item: x with {a,b} gives {x,a,b}. A null or empty in_Items gives {x}.
		/// </summary>
		public static T[] MergeArray<T>(T in_Item, T[] in_Items)
		{
			T[] arrayRetour;
			if (IsElementArray(in_Items))
			{
				arrayRetour = new T[in_Items.Length + 1];
				Array.Copy(in_Items, 0, arrayRetour, 1, in_Items.Length);
				arrayRetour[0] = in_Item;
			}
			else
			{
				arrayRetour = new T[1] { in_Item };
			}
			return arrayRetour;
		}

		/// <summary>
		/// Permet de concataner deux array
		/// </summary>
		/// <param name="in_Items1">tableau 1</param>
		/// <param name="in_Items2">tableau 2</param>
		/// <returns>tableau concatené à partir du tableau 1 et 2</returns>
		public static T[] MergeArray<T>(T[] in_Items1, T[] in_Items2)
		{
			T[] arrayRetour;
			// A new array is made only when both inputs have elements, so {1,2} and {3} give
			// {1,2,3}. Otherwise the non-empty input is returned as the same instance: {1} and
			// null give in_Items1 itself, and two empty or null inputs give in_Items2.
			bool isArray1 = IsElementArray(in_Items1);
			bool isArray2 = IsElementArray(in_Items2);
			if (isArray1 && isArray2)
			{
				arrayRetour = new T[in_Items1.Length + in_Items2.Length];
				Array.Copy(in_Items1, 0, arrayRetour, 0, in_Items1.Length);
				Array.Copy(in_Items2, 0, arrayRetour, in_Items1.Length, in_Items2.Length);
			}
			else if (isArray1)
			{
				arrayRetour = in_Items1;
			}
			else
			{
				arrayRetour = in_Items2;
			}
			return arrayRetour;
		}

		public static T[] ListToArray<T>(IList list)
		{
			T[] arrayRetVal;
			arrayRetVal = new T[list.Count];

			list.CopyTo(arrayRetVal, 0);

			return arrayRetVal;
		}

		/// <summary>
		/// True when filtered equals include, so include=true keeps items the filter accepts and
		/// include=false keeps the ones it rejects.
		/// </summary>
		private static bool InnerAddingCompare<T>(T item, ITCFilterHandler<T> filter, bool include)
		{
			bool filtered = filter(item);
			return filtered && include || !filtered && !include;
		}

		public static T[] FilterToArray<T>(IEnumerable<T> source, ITCFilterHandler<T> filter, bool include)
		{
			return Filter<T>(source, filter, include).ToArray();
		}

		public static List<T> Filter<T>(IEnumerable<T> source, ITCFilterHandler<T> filter, bool include)
		{
			if (source == null) throw new ITCArgNullException(STR_Source);
			if (filter == null) throw new ITCArgNullException(STR_Filter);
			List<T> newCollection = new List<T>();
			// Source order is kept, and each item is tested once.
			foreach (T item in source)
				if (InnerAddingCompare<T>(item, filter, include))
					newCollection.Add(item);
			return newCollection;
		}

		public static void DisposeAll<T>(this IEnumerable<T> enumerableCollection) where T : IDisposable
		{
			foreach (T item in enumerableCollection)
			{
				// An ITCObject already flagged ITCDisposing is skipped so it is not disposed
				// twice. Any other item is disposed directly, and exceptions pass through
				// unwrapped.
				ITCObject objectItit = item as ITCObject;
				if (objectItit != null && !objectItit.ITCDisposing)
				{
					objectItit.Dispose();
				}
				else if (objectItit == null)
				{
					item.Dispose();
				}
			}
		}

		public static void ClearAndDispose<T>(this IList<T> list) where T : IDisposable
		{
			// Disposing comes before Clear, since the items are no longer reachable through the
			// list once it is cleared.
			DisposeAll(list);
			list.Clear();
		}

		/// <summary>
		/// A List&lt;T&gt; is both an IList&lt;T&gt; and an IList: this overload takes it so the call is not ambiguous.
		/// </summary>
		public static void ClearAndDispose<T>(this List<T> list) where T : IDisposable
		{
			ClearAndDispose((IList<T>)list);
		}

		public static void ClearAndDispose(this IList liste)
		{
			try
			{
				// A disposal failure is already wrapped by DisposeAll and is wrapped again here,
				// so the original exception sits two InnerException levels down.
				DisposeAll(liste);
				liste.Clear();
			}
			catch (Exception e)
			{
				throw new ClassUtilsException(STR_ClearAndDispose, STR_ExceptionLevee, e);
			}
		}

		public static void DisposeAll(this IEnumerable liste)
		{
			try
			{
				foreach (object o in liste)
				{
					// Every element, of any type, goes to ClassUtils.FreeObject, and the first
					// failure stops the loop.
					ClassUtils.FreeObject(o);
				}
			}
			catch (Exception e)
			{
				throw new ClassUtilsException(STR_DisposeAll, STR_ExceptionLevee, e);
			}
		}

		public static bool ArrayAreEqual<T>(T[] a1, T[] a2)
		{
			// The same reference, including two nulls, counts as equal. Elements are compared in
			// order with the default comparer, so {1,2} and {2,1} are not equal.
			if (a1 == a2) return true;
			if (a1 == null || a2 == null) return false;
			if (a1.Length != a2.Length) return false;
			EqualityComparer<T> c = EqualityComparer<T>.Default;
			for (int i = 0; i < a1.Length; i++)
			{
				if (!c.Equals(a1[i], a2[i])) return false;
			}
			return true;
		}
	}
}
