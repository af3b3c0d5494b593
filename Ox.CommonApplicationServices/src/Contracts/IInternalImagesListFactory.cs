/*
 * Internal contract for a factory that creates image list entities and must be disposed.
 */
using System;
using Ox.Sys.OxServices.Contracts;
 
namespace Ox.CommonApplicationServices.Contracts {
	
	internal interface IInternalImagesListFactory : IOxEntityFactory,IDisposable {

        IImagesListEntity NewImagesListEntity();
		
	}

}
