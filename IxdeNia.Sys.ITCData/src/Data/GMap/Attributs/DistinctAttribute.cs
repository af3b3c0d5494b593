/*
 * Class attribute that says whether SELECTs for a mapped type are distinct; used without arguments
 * it means true.
 */
using System;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class DistinctAttribute : ITCBaseAttribute
    {
        private static bool _Defaut = false;
      
        private bool isDistinct;
        
        public static bool Defaut
        {
            get { return _Defaut; }
        }

        /// <summary>
        /// True only when the type carries the attribute with IsDistinct set; a type without it, or
        /// with DistinctAttribute(false), gives false.
        /// </summary>
        internal static bool SelecIsDistinct(System.Type in_Type)
        {
            DistinctAttribute[] att = StandardAttributeUtils.GetCustomAttributes<DistinctAttribute, System.Type>(in_Type, false);
            return CollectionUtils.IsElementArray(att) && att[0].IsDistinct;
        }

        public bool IsDistinct  { get { return isDistinct; }   } 

        public DistinctAttribute() : this(true)
        {
        }

        public DistinctAttribute(bool in_IsDistinct)
        {
            isDistinct = in_IsDistinct;
        }
    }
}
