using System;
using System.Collections;
using System.Collections.Generic;

namespace IxdeNia.Sys.Interfaces
{
	/// <summary>
	/// Marks the attributes of this library.
	/// </summary>
	public interface IITCAttribute
	{
	}

	/// <summary>
	/// Typed comparer: ordering and equality over T; disposable so an owner can free it.
	/// </summary>
	public interface IITCObjectComparer<T> : IComparer<T>, IEqualityComparer<T>, IDisposable
	{
	}

	/// <summary>
	/// Untyped form of IITCObjectComparer&lt;T&gt;.
	/// </summary>
	public interface IITCObjectComparer : IComparer, IEqualityComparer, IDisposable
	{
	}

	/// <summary>
	/// Comparer of strings.
	/// </summary>
	public interface IITCStringComparer : IITCObjectComparer<string>, IITCObjectComparer
	{
	}

	/// <summary>
	/// Framework object that crosses application domains by reference.
	/// </summary>
	public interface IITCMarshalByRefObject : IITCObject, IITCBaseMarshalByRefObject
	{
	}
}
