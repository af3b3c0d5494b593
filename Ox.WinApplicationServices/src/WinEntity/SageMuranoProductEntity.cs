using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
#if OX_LIB_GT_V11
using IxdeNia.Sys.ITCCollection.ITCGeneric;
#endif

namespace Ox.WinApplicationServices.WinEntity
{
    [Serializable]
    [XmlRoot("Product")]
    [ServiceValidator(typeof(ProductV2Validator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class SageMuranoProductEntity : DataPlugProductEntity, ISageMuranoProductEntity
    {
        private byte sageMuranoProductTaxCode;
        private short sageMuranoProductColor;
        private short sageMuranoProductSizeGroup;
        private bool initQty;



        /// <summary>
        /// recupère si on insert les quantité ou pas 
        /// </summary>
        public bool InitQty
        {
            get { return this.initQty; }
            set { this.initQty = value; }
        }

        public byte SageMuranoProductTaxCode
        {
            get { return this.sageMuranoProductTaxCode; }
            set { this.sageMuranoProductTaxCode = value; }
        }

        public short SageMuranoProductColor
        {
            get { return this.sageMuranoProductColor; }
            set { this.sageMuranoProductColor = value; }
        }

        public short SageMuranoProductSizeGroup
        {
            get { return this.sageMuranoProductSizeGroup; }
            set { this.sageMuranoProductSizeGroup = value; }
        }


    }
}
