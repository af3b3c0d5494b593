using System;
using Ox.Sys;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Attribut indiquant que la propriété est utile pour les problématiques SEO
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SEOusefulAttribute : OxBaseAttribute
    {
        /// <summary>
        /// The constructor gives defaults of 100 for position and false for best practice, which
        /// apply when the attribute is written without named arguments.
        /// </summary>
        int bestPosition;
        bool bestPractice;

        /// <summary>
        /// Réglage de l'importance de la propriété
        /// </summary>
        public int BestPosition { 
            get { return bestPosition; } 
            set { bestPosition = value; } 
        }
        /// <summary>
        /// La propriété
        /// </summary>
        public bool BestPractice
        {
            get { return bestPractice; }
            set { bestPractice = value; }
        }

        /// <summary>
        /// Construction
        /// </summary>
        public SEOusefulAttribute()
        {
            // 100 is the value used when BestPosition is not set on the attribute.
            bestPosition = 100;
            bestPractice = false;
        }
    }
}
