using System;
using System.Resources;
using System.Xml.Serialization;

namespace IxdeNia.Sys.ComposantModel
{	
	/// <summary>
	/// Classe abtraite d'un serveur de resource.
    /// Cette classe doit être Xml Serializable et implementer le constructeur XML Serializer.        
	/// </summary>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    [SoapType(IncludeInSchema = false)]
	public abstract class ITCAbstractSRProvider : ITCObject, IITCSRProvider
	{
        /// <seealso cref="IITCSRProvider.SR"/>
		public abstract ResourceManager SR
		{
			// Each subclass supplies the ResourceManager that the SR attributes resolve their keys
			// from.
			get;
		}
    }
}
