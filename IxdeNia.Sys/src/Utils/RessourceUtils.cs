using System;
using System.Reflection;
using System.Resources;
using System.IO;
using System.Drawing;
using System.Globalization;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Class RessourceUtils
    /// </summary>
    public static class RessourceUtils
    {
        /// <summary>
        /// Récupère la valeur associée à la ressource de nom spécifié pour la culture actuelle.
        /// </summary>
        /// <param name="resource">une instance à partir de laquelle charger les ressources</param>
        /// <param name="name">Nom de la ressource à récupérer. </param>        
        /// <exception cref="System.ArgumentNullException">Le paramètre ressource est null.</exception>
        /// <exception cref="System.ArgumentException">La ressource n'existe pas.</exception>
        /// <exception cref="MissingManifestResourceException">Le fichier ressource de la culture principale manque.</exception>
        /// <returns>La valeur localisée de la ressource de type String ou null si name n'est pas trouvée.</returns>
        public static string GetString(ResourceManager resource, string name)
        {
            // The ResourceManager looks the name up for the current UI culture and falls back
            // through parent cultures to the neutral resources. A missing name gives null rather
            // than an exception.
            return resource.GetString(name);
        }

        /// <summary>
        /// Récupère la valeur associée à la ressource de nom spécifié pour les paramètres 
        /// régionaux spécifiés.
        /// </summary>
        /// <param name="resource">une instance à partir de laquelle charger les ressources</param>
        /// <param name="name">Nom de la ressource à récupérer. </param>
        /// <param name="cultureInfo">Une CultureInfo représentant les paramètres régionaux pour lesquels 
        /// la ressource est localisée. Notez que si la ressource n'est pas disponible pour
        /// la culture spécifiée, la ressource correspondant à la culture parent sera récupérée.
        /// Si toutes les ressources de culture du parent sont absentes, la ressource principale
        /// sera récupérée.</param>
        /// <exception cref="System.ArgumentNullException">Le paramètre ressource est null.</exception>
        /// <exception cref="System.ArgumentException">La ressource n'existe pas.</exception>
        /// <exception cref="MissingManifestResourceException">Le fichier ressource de la culture principale manque.</exception>
        /// <returns>La valeur localisée de la ressource de type String ou null si 
        /// name n'est pas trouvée.</returns>
        public static string GetString(ResourceManager resource, string name, CultureInfo cultureInfo)
        {
            // Lookup uses the given culture instead of the current UI culture, with the same
            // parent-culture fallback.
            return resource.GetString(name, cultureInfo);
        }

        /// <summary>
        /// Chargement d'un stream via un Namespace
        /// </summary>
        /// <param name="nameRessource">Nom de la ressource</param>
        /// <param name="assemblyType">Type de classe</param>
        /// <returns></returns>
        public static Stream LoadStream(string nameRessource, Type assemblyType)
        {
            // The type only selects the assembly; the resource name must still be the full
            // manifest name, usually the default namespace followed by the file name.
            return LoadStream(nameRessource, AssemblyUtils.GetAssembly(assemblyType));
        }

        /// <summary>
        /// Chargement d'un stream via un Namespace
        /// </summary>
        /// <param name="nameRessource">Nom de la ressource</param>
        /// <param name="partialName">Nom partiel de la dll</param>
        /// <returns></returns>
        public static Stream LoadStream(string nameRessource, string partialName)
        {
            // The assembly is resolved from a partial name, so which version is loaded depends on
            // AssemblyUtils.Load.
            return LoadStream(nameRessource, AssemblyUtils.Load(partialName));
        }

        /// <summary>
        /// Chargement d'un stream via un Namespace
        /// </summary>
        /// <param name="nameRessource">Nom de la ressource</param>
        /// <param name="lib">Assembly</param>
        /// <returns></returns>
        public static Stream LoadStream(string nameRessource, Assembly lib)
        {
            // A null assembly or an empty name gives Stream.Null instead of throwing, so callers
            // always get a non-null stream. GetManifestResourceStream itself returns null when the
            // name is not found.
            if (ClassUtils.Assigned(lib) && !STRUtils.IsNullOrEmpty(nameRessource))
                return lib.GetManifestResourceStream(nameRessource);
            // Stream.Null reads as zero bytes, so image or icon decoding on it fails at
            // construction rather than here.
            return Stream.Null;
        }

        /// <summary>
        /// Charge un chaine de caractère
        /// </summary>
        /// <param name="in_Assembly">assembly ressource</param>
        /// <param name="in_NameRessource">nom de la ressource</param>
        /// <returns>retourne toujours null</returns>
        public static string LoadString(Assembly in_Assembly, string in_NameRessource)
        {
            // The parameters are ignored; the result is null for every input.
            return null;
        }

        /// <summary>
        /// Chargement d'une ressource Icon
        /// </summary>
        /// <param name="assemblyType">Type de classe</param>
        /// <param name="iconName">Nom de l'icon</param>
        /// <returns>Icon</returns>
        public static Icon LoadIcon(Type assemblyType, string iconName)
        {
            // The Icon is built from the stream before the stream is closed, and the finally block
            // closes it even when the constructor throws.
            Stream _Stm = LoadStream(iconName, assemblyType);
            try
            {
                return new Icon(_Stm);
            }
            finally
            {
                // The stream is closed once the Icon has been constructed, so the returned Icon
                // must not need to read from it again.
                _Stm.Close();
            }
        }

        /// <summary>
        /// Chargement d'une ressource icon
        /// </summary>
        /// <param name="assemblyType">Type de classe</param>
        /// <param name="iconName">Nom de l'icon</param>
        /// <param name="iconSize">Taille souhaitée</param>
        /// <returns>Icon</returns>
        public static Icon LoadIcon(Type assemblyType, string iconName, Size iconSize)
        {
            // The intermediate icon from the two-argument overload is not disposed. Only the
            // resized copy is returned, picking the closest image size held in the icon.
            return new Icon(LoadIcon(assemblyType, iconName), iconSize);
        }

        /// <summary>
        /// Charge d'une ressource image
        /// </summary>
        /// <param name="assemblyType">Type de classe</param>
        /// <param name="imageName">Nom de l'image</param>
        /// <returns>Bitmap</returns>
        public static Bitmap LoadBitmap(Type assemblyType, string imageName) 
        {
            // The point (0,0) is passed but never used, because the transparency flag is false.
            return LoadBitmap(assemblyType, imageName, false, new Point(0, 0));
        }

        /// <summary>
        /// Charge d'une ressource image
        /// </summary>
        /// <param name="assemblyType">Type de classe</param>
        /// <param name="imageName">Nom de l'image</param>
        /// <param name="transparentPixel">Pixel pour rendre transparent certaine partie de l'image </param>
        /// <returns>Bitmap</returns>
        public static Bitmap LoadBitmap(Type assemblyType, string imageName, Point transparentPixel)
        {
            // The pixel at transparentPixel decides the colour made transparent, so it must lie
            // inside the image bounds.
            return LoadBitmap(assemblyType, imageName, true, transparentPixel);
        }

        /// <summary>
        /// Charge d'une ressource image
        /// </summary>
        /// <param name="assemblyType">Type de classe</param>
        /// <param name="imageName">Nom de l'image</param>
        /// <param name="makeTransparent">Rendre transparent certaine partie de l'image</param>
        /// <param name="transparentPixel">Pixel pour rendre transparent certaine partie de l'image </param>
        /// <returns></returns>
        private static Bitmap LoadBitmap(Type assemblyType, string imageName, bool makeTransparent, Point transparentPixel)
        {
            Stream _Stm = LoadStream(imageName, assemblyType);
            // The second argument enables colour management while decoding.
            Bitmap _Img = new Bitmap(_Stm, true);
            // Transparency is applied to the decoded bitmap before the stream is closed.
            if (makeTransparent) 
                GraphiqueUtils.MakeTransparent(_Img, transparentPixel);
            // The stream is closed only after a successful decode. If the Bitmap constructor or
            // MakeTransparent throws, this line is not reached.
            Bitmap _Copy = new Bitmap(_Img);
            _Img.Dispose();
            _Stm.Close();
            return _Copy;
        }
    }
}
