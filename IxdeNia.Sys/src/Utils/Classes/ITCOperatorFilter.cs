using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Utils.Classes
{
    public enum ITCGradientDirection
    {
        /// <summary>
        /// Values are angles in degrees stepping by 45, and -1 means no gradient.
        /// </summary>
        gd_None = -1,
        /// <summary>
        /// Gradient de Gauche vers droite
        /// </summary>
        gd_LeftToRight = 0,

        /// <summary>
        /// Gradient du Haut/Gauche en bas/Droite
        /// </summary>
        gd_TopLeftToBottomRight = 45,

        /// <summary>
        /// Gradient du Haut en Bas
        /// </summary>
        gd_TopToBottom = 90,

        /// <summary>
        /// Gradient du Haut/Droite en bas/Gauche
        /// </summary>
        gd_TopRightToBottomLeft = 135,

        /// <summary>
        /// Gradient De la Droite vers la Gauche
        /// </summary>
        gd_RightToLeft = 180,

        /// <summary>
        /// Gradient du Bas/Droite en Haut/Gauche
        /// </summary>
        gd_BottomRightToTopLeft = 225,

        /// <summary>
        /// Gradient du Bas en Haut
        /// </summary>
        gd_BottomToTop = 270,

        /// <summary>
        /// Gradient du Bas/Gauche en haut/droite
        /// </summary>
        gd_BottomLeftToTopRight = 315
    }

    public enum ITCGradientPosition
    {
        /// <summary>
        /// Libre allows a free position instead of the standard one.
        /// </summary>
        gp_Standard = 0,
        gp_Libre = 1,
        /// <summary>
        /// Position computed: plain two-colour gradient.
        /// </summary>
        gp_Calcule = 2
    }
}
