/*
 * Remoting object that disconnects itself from remoting when a subclass calls the protected
 * DoDispose or when the finalizer runs, without exposing a public Dispose. The non-serialized
 * disposing flag stops a second disconnect.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Remoting;

namespace IxdeNia.Sys
{
    [Serializable]

    public abstract class ITCHideDiposeMashalByRef : ITCBaseMarshalByRefObject
    {
		[NonSerialized]private bool disposing;
		
		#region CTOR
		[ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]	 
		protected ITCHideDiposeMashalByRef ()
		{

		}
		~ITCHideDiposeMashalByRef ()
		{

			DoPrivateDispose (false);
		}
		



		[ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]	 
		private void  DoPrivateDispose (bool expliciteDispose)
		{

			try 
			{
			    // disposing is set in the finally block even when Disconnect throws, so a later
			    // call never tries again.
			    if (!disposing)
                {
				    RemotingServices.Disconnect (this);
                }
			}
			finally 
			{		
				// Only the explicit path suppresses finalization; the finalizer passes false.
				if (expliciteDispose) System.GC.SuppressFinalize(this);
                disposing = true;
			}
		}
		[ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
		protected  void  DoDispose  (			
			)
		{			
			DoPrivateDispose(true);
		}
        #endregion
	}  
}
