/*
 * Orders callbacks by the CallBackIdAttribute on their runtime types and returns a new array,
 * leaving the input untouched. Example: A with Idx 2, B without the attribute (0) and C with Idx 1
 * give B, C, A.
 */
using System;
using System.Collections.Generic;


using IxdeNia.Sys.Utils;

namespace OxConnectorEntity.CallBack
{
    [Serializable]
    public sealed class CallBackSortByAttributeId
        : AbstractCallbackSorterHandler
    {
       public CallBackSortByAttributeId():base()
            {}

        protected override IMapEntityCallBack[] DoSorter(IMapEntityCallBack[] callBackArray)
        {
            List<CallBackIdAttribute> lst = new List<CallBackIdAttribute>(callBackArray.Length);
            foreach (IMapEntityCallBack callBack in callBackArray)
            {
                CallBackIdAttribute ibindex = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<CallBackIdAttribute, System.Type>(callBack.GetType());
                if (ibindex == null)
                {
                    ibindex = CallBackIdAttribute.Default();
                }
                ibindex.MapEntityCallBack = callBack;
                lst.Add(ibindex);
            }

            // List.Sort is not stable, so callbacks sharing an Idx may come out in any relative
            // order.
            lst.Sort();
            IMapEntityCallBack[] tmp = new IMapEntityCallBack[callBackArray.Length];
            for (int i = 0; i < lst.Count; i++)
            {
                tmp[i] = lst[i].MapEntityCallBack;
            }
            return tmp;
        }
    }
}
