using System;
using System.IO;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;
using IxdeNia.Sys.Utils;
using System.Diagnostics;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Classe abstraite qui implemente <see cref="ICompressDecompressStreamObject"/>
    /// </summary>
    [DebuggerDisplay("CompressionMethode = {CompressionMethode}; Guid = {Guid}")]
    public abstract class AbstractCompressDecompressStreamObject : OxObject,ICompressDecompressStreamObject
    {
        #region ICompressDecompressStreamObject Members

        /// <summary>
        /// identifie le compresseur par rapport à son guid 
        /// </summary>
        public abstract string Guid
        {
            get;
        }


        /// <summary>
        /// compresse un flux en tableau de bytes
        /// </summary>
        /// <param name="inStream">Le flux source à comprimer</param>
        /// <param name="streamObject">Le flux converti vers le flux souce</param>
        /// <param name="leaveOpenInStream">Si true le flux source ne sera pas fermé après lecture</param>
        /// <returns>Le tableau de bytes contenant le flux source comprimé</returns>
        public abstract byte[] CompressToBytes(Stream inStream, IStreamObject streamObject, bool leaveOpenInStream);

        /// <summary>
        /// Décompresse un flux primitif
        /// </summary>
        /// <param name="inStream">Le flux source à décomprésser</param>
        /// <param name="streamObject">Le flux converti vers le flux source</param>
        /// <param name="leaveOpenInStream">Si true le flux source ne sera pas fermé après lecture</param>
        /// <returns>Le tableau de bytes contenant le flux source décomprésser</returns>
        public abstract byte[] DecompressToBytes(Stream inStream, IStreamObject streamObject, bool leaveOpenInStream);

        /// <summary>
        /// identifie le compresseur par rapport à ça méthode
        /// </summary>
        public abstract string CompressMethod
        {
            // Equals, GetHashCode and ToString all rest on this value. It must never be null,
            // because GetHashCode calls ToUpperInvariant on it, and it must not change while the
            // instance sits in a hashed collection.
            get;
        }

        #endregion

        #region publics overrides
        /// <summary>
        /// Surchargé
        /// <para>Implantation de <see cref="ICompressDecompressStreamObject"/></para>
        /// <para>Compare si <see cref="ICompressDecompressStreamObject"/> est équivalent </para>
        /// <para>Ecrase la comparaison par référence</para>
        /// <para>Plusieurs instance de définition différente peuvent désigner la même ressource</para>
        /// </summary>
        /// <param name="obj">instance de <see cref="ICompressDecompressStreamObject"/></param>
        /// <returns>true si les deux objets identifient la même ressources</returns>
        public sealed override bool Equals(object obj)
        {
            // A null argument is simply not equal.
            if (obj == null)
                return false;

            ICompressDecompressStreamObject e = obj as ICompressDecompressStreamObject;

            // Any non-null object that does not implement ICompressDecompressStreamObject throws
            // instead of returning false. Putting compressors in a collection next to other types
            // can therefore raise an exception from Equals.
            if (e == null)
                throw new ICompressDecompressStreamObjectEqualsException(
                    STRUtils.Format(SR.AbstractCompressDecompressStreamObject_Equals,
                        obj.GetType().FullName, 
                        typeof(ICompressDecompressStreamObject).FullName));

            // Only the method names are compared, as STRUtils.IdemTEXT compares them. Guid is
            // ignored, so two different classes that report the same method name count as equal.
            return STRUtils.IdemTEXT(e.CompressMethod, CompressMethod);
        }


        /// <summary>
        /// Surchargé
        /// <para>Calul de hashcode</para>
        /// </summary>
        /// <returns>Calcul de hashcode à partir de la cle du dictionnaire</returns>
        public sealed override int GetHashCode()
        {
            // The name is upper-cased with the invariant culture, so names that differ only in
            // case hash alike. Keep this in step with the comparison in Equals.
            return this.CompressMethod.ToUpperInvariant().GetHashCode();                
        }


        /// <summary>
        /// Retourne la valeur de la propriété <see cref="ICompressDecompressStreamObject.CompressMethod"/>
        /// </summary>
        /// <returns></returns>
        public sealed override string ToString()
        {
            return CompressMethod;
        }
        #endregion
    }
}
