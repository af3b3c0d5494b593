/*
 * Carries an OxAppDomainMessage into other application domains while counting the copies there.
 * Deserializing a reference increments the message's count and finalizing that copy decrements it,
 * so the message disposes itself once the last remote copy is collected.
 */
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Serialization;
using System;
namespace Ox.Sys.ApplicationDomain
{
	/// <summary>
	/// Ref serialize sur AppDomain du client.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never), Serializable]
	internal sealed class CrossAppDomainMessageRef : ObjRef
	{
		public CrossAppDomainMessageRef(OxAppDomainMessage instance, System.Type requestedType)
			: base(instance, requestedType)
		{
            // The instance built in the sending domain was never counted, so its finalizer must
            // not decrement.
            GC.SuppressFinalize(this);
		}

		private CrossAppDomainMessageRef(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			((OxAppDomainMessage)GetRealObject(new StreamingContext(StreamingContextStates.CrossAppDomain)))
				.AppDomainConnect();
		}

		/// <summary>
		/// Runs only for deserialized copies; failures are swallowed because an exception escaping
		/// a finalizer ends the process.
		/// </summary>
		~CrossAppDomainMessageRef()
		{
			try
			{
                ((OxAppDomainMessage)GetRealObject(new StreamingContext(StreamingContextStates.CrossAppDomain))).AppDomainDisconnect();
			}
			catch
			{
                ;
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			// Makes the receiver rebuild this type instead of a plain ObjRef, so the counting
			// constructor runs.
			info.SetType(typeof(CrossAppDomainMessageRef));
		}
	}
}
