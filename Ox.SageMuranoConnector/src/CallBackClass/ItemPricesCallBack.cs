using System;
using System.Data;
using Ox.SageConnector.CallBackClass;
using Ox.Sys.OxServices.Data;
using OxConnectorEntity;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices.WinEntity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCData.Utils;
using Ox.SageMuranoConnector.Helper;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;
using IxdeNia.Sys.Utils;
using OxConnectorEntity.CallBack;
using DordeVel;

namespace Ox.SageMuranoConnector.CallBackClass
{
    /// <summary>
    /// This class defines a callback class for managing item prices related to products in the system.
    /// It is designed to work with Sage Murano data and provides functionalities to retrieve, compute,
    /// and manage prices with or without VAT taxes, utilizing various price tiers.
    /// </summary>
    /// <remarks>
    /// The class records different price tiers with configurations to handle VAT inclusively or exclusively,
    /// handling the prices effectively for the products within the connector entity framework.
    /// </remarks>
    [Serializable]
    [CallBackIdAttribute(4)]
    public sealed class ItemPricesCallBack
        : AbstractMapEntityCallBack, ISageCallBack
    {
        /// <summary>
        /// Represents the connection applied to this callback.
        /// </summary>
        [NonSerialized]
        private IOxdbProviderConnection connection;

        /// <summary>
        /// Represents the serialized price tier for the first price level; can be null if not set.
        /// </summary>
        private short? _price1;
        
        /// <summary>
        /// Represents the serialized price for tier 2; can hold a null value if not set.
        /// </summary>
        private short? _price2;

        /// <summary>
        /// Represents the price value associated with a certain category; can be null if not specified.
        /// </summary>
        private short? _price3;

        /// <summary>
        /// Represents the fourth price related to an item; this value can be null.
        /// </summary>
        private short? _price4;

        /// <summary>
        /// Represents the price for item 5, which can be null to indicate the absence of a value.
        /// </summary>
        private short? _price5;

        /// <summary>
        /// Represents a nullable short value for the price of a particular item.
        /// </summary>
        private short? _price6;

        /// <summary>
        /// Represents an optional price for a specific tier, which can be null.
        /// </summary>
        private short? _price7;

        /// <summary>
        /// Represents an optional price setting for a particular item within the callback class.
        /// </summary>
        private short? _price8;

        /// <summary>
        /// Represents the price setting for a specific entity, which can be null.
        /// </summary>
        private short? _price9;

        /// <summary>
        /// Represents an optional price value for a particular entity; might be null if not defined.
        /// </summary>
        private short? _price10;

        /// <summary>
        /// Represents the tenth price tier.
        /// This attribute is nullable, indicating that its value may be absent.
        /// </summary>
        public short? Price10
        {
            get
            {
                return _price10;
            }
            set
            {
                _price10 = value;
            }
        }
        /// <summary>
        /// Represents the ninth price setting for a product, which can hold a null value
        /// indicating the absence of a price for this particular tier.
        /// </summary>
        public short? Price9
        {
            get
            {
                return this._price9;
            }
            set
            {
                this._price9 = value;
            }
        }

        /// <summary>
        /// Represents the optional price for item eight in its configuration, allowing for both null and non-null states.
        /// </summary>
        public short? Price8
        {
            get
            {
                return this._price8;
            }
            set
            {
                this._price8 = value;
            }
        }

        /// <summary>
        /// Represents the optional price setting for a product, which can be null.
        /// This nullable short is used to define the product's price tier.
        /// </summary>
        public short? Price7
        {
            get
            {
                return this._price7;
            }
            set
            {
                this._price7 = value;
            }
        }

        /// <summary>
        /// Represents the sixth price setting for a product entity.
        /// This nullable short value indicates the price associated with a specific item.
        /// </summary>
        public short? Price6
        {
            get
            {
                return this._price6;
            }
            set
            {
                this._price6 = value;
            }
        }

        /// <summary>
        /// Represents the fifth price level associated with a callback entity.
        /// Nullable to indicate cases where this price is not defined.
        /// </summary>
        public short? Price5
        {
            get
            {
                return this._price5;
            }
            set
            {
                this._price5 = value;
            }
        }

        /// <summary>
        /// Represents the fourth price level associated with the customized callback entity.
        /// </summary>
        public short? Price4
        {
            get
            {
                return this._price4;
            }
            set
            {
                this._price4 = value;
            }
        }

        /// <summary>
        /// Represents the third price setting associated with a specific custom callback entity.
        /// This nullable property can hold a price value for item level configurations.
        /// </summary>
        public short? Price3
        {
            get
            {
                return this._price3;
            }
            set
            {
                this._price3 = value;
            }
        }

        /// <summary>
        /// Represents the second price tier for the ItemPricesCallBack class, nullable to indicate its optional presence.
        /// </summary>
        public short? Price2
        {
            get
            {
                return this._price2;
            }
            set
            {
                this._price2 = value;
            }
        }

        /// <summary>
        /// Represents the first price tier for the ItemPricesCallBack class, nullable to indicate its optional presence.
        /// </summary>
        public short? Price1
        {
            get
            {
                return this._price1;
            }
            set
            {
                this._price1 = value;
            }
        }

        /// <summary>
        /// Releases the resources held
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ItemPricesCallBack"/>.
        /// </summary>     
        /// <param name="price1">Represents the value identifying the field Price1.</param>
        /// <param name="price2">Represents the value identifying the field Price2.</param>
        /// <param name="price3">Represents the value identifying the field Price3.</param>
        /// <param name="price4">Represents the value identifying the field Price4.</param>
        /// <param name="price5">Represents the value identifying the field Price5.</param>
        /// <param name="price6">Represents the value identifying the field Price6.</param> 
        /// <param name="price7">Represents the value identifying the field Price7.</param>  
        /// <param name="price8">Represents the value identifying the field Price8.</param>  
        /// <param name="price9">Represents the value identifying the field Price9.</param>  
        /// <param name="price10">Represents the value identifying the field Price10.</param>       
        public ItemPricesCallBack(
            short? price1,
            short? price2,
            short? price3,
            short? price4,
            short? price5,
            short? price6,
            short? price7,
            short? price8,
            short? price9,
            short? price10)
            : base()
        {            
            // Each stored value is a tier selector handed to PriceHelper.GetPrice. A null argument
            // leaves that tier unmapped, so DoOnCallBack skips it and the entity keeps whatever
            // that tier already held.
            _price1 = price1;
            _price2 = price2;
            _price3 = price3;
            _price4 = price4;
            _price5 = price5;
            _price6 = price6;
            _price7 = price7;
            _price8 = price8;
            _price9 = price9;
            _price10 = price10;
        }

        /// <summary>
        /// This table containe the data for
        /// the property cache of this class
        /// </summary>
        [NonSerialized]
        private DataTable _dtCatPrice;

        /// <summary>
        /// Do On CallBack method
        /// </summary>
        /// <param name="sender">Represent the Ox Connector object 
        ///  that call the callback method.</param>
        /// <param name="args">Represent the Ox Connector object 
        ///  <see cref="IMapEntityCallBackArgs"/>.</param>
        /// <returns><see cref="IResult"/></returns>
        protected override IResult DoOnCallBack(
            object sender, IMapEntityCallBackArgs args)
        {
            // The cast assumes the mapped entity is always a SageMuranoProductEntity. Any other
            // entity type throws InvalidCastException here instead of returning an error result.
            SageMuranoProductEntity entity =
                (SageMuranoProductEntity)args.CurrentEntity;
            // The current row is wrapped in a one-element array, and every later step reads
            // element 0. No other row is ever consulted.
            DataRow[] _itemPriceRow = { args.CurrentRow };

            // Both option codes are read here but not used further in this method. A missing
            // OPTIONVALUE1CODE or OPTIONVALUE2CODE column still throws, so the row must carry
            // both.
            string attrName1 =
                DBUtils.Cast<string>(
                    _itemPriceRow[0]["OPTIONVALUE1CODE"]);
            string attrName2 =
                DBUtils.Cast<string>(
                    _itemPriceRow[0]["OPTIONVALUE2CODE"]);

            // Lo primero que hay que indicar es 
            // si el precio es con o sin IVA.
            entity.SageMuranoPriceVATIncluded =
            !(DBUtils.Cast<short>(_itemPriceRow[0]["IvaIncluido"]) == 0);

            // The ten blocks below differ only in the tier index and the target properties. A
            // change to one block should be repeated in all ten so the tiers stay consistent.
            if (_price1.HasValue)
            {
                // A new price holder is created for every tier and disposed at the end of the
                // block. No VAT mode or value can leak from one tier into the next.
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    // GetPrice fills price.Value and price.VATIncluded from the row, the entity
                    // and the selector. The branch below trusts that result rather than the entity
                    // flag set above.
                    PriceHelper.GetPrice(
                            _itemPriceRow[0], entity, price, this._price1.Value);
                    // según en que campo del callback CategoryPrice1
                    // esté este precio, se mapea al campo  correspondiente:
                    if (!price.VATIncluded)
                    {
                        entity.Price1VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price1VATIncluded = price.Value;
                    }
                }
            }

            if (_price2.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price2.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price2VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price2VATIncluded = price.Value;
                    }
                }
            }

            if (_price3.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price3.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price3VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price3VATIncluded = price.Value;
                    }
                }
            }

            if (_price4.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price4.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price4VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price4VATIncluded = price.Value;
                    }
                }
            }

            if (_price5.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price5.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price5VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price5VATIncluded = price.Value;
                    }
                }
            }

            if (_price6.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price6.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price6VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price6VATIncluded = price.Value;
                    }
                }
            }

            if (_price7.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price7.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price7VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price7VATIncluded = price.Value;
                    }
                }
            }

            if (_price8.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price8.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price8VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price8VATIncluded = price.Value;
                    }
                }
            }

            if (_price9.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price9.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price9VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price9VATIncluded = price.Value;
                    }
                }
            }

            if (_price10.HasValue)
            {
                using (IPriceVATModeEntity price =
                                ProductFactory.NewPriceVATModeEntity())
                {
                    PriceHelper.GetPrice(
                        _itemPriceRow[0], entity, price, this._price10.Value);

                    if (!price.VATIncluded)
                    {
                        entity.Price10VATExcluded = price.Value;
                    }
                    else
                    {
                        entity.Price10VATIncluded = price.Value;
                    }
                }
            }

            // This always returns OK. A tier that GetPrice could not fill is not reported as an
            // error here.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Gets a value indicating whether this callback is serialized.
        /// </summary>
        /// <seealso cref="P:OxConnectorEntity.CallBack.AbstractCallBack.IsSerializable"/>
        /// <remarks>If <see langword="false"/>, item is "custom" parameter is
        /// not serialized.</remarks>
        public override bool IsSerializable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Do On Begin CallBack method
        /// </summary>
        /// <param name="sender">Represent the Ox Connector object 
        ///  that call the callback method.</param>
        /// <param name="args">Represent the Ox Connector object 
        ///  <see cref="IBeginMapEntityCallBackArgs"/>.</param>
        /// <returns><see cref="IResult"/></returns>
        protected override IResult DoOnBeginCallBack(
            object sender, IBeginMapEntityCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Libère les flux
        /// </summary>
        private void DoDisposeFlux()
        {
            // The cached price table is released when mapping ends, which keeps a stale table out
            // of the next run. It is non-serialized, so a deserialized instance starts with null.
            ClassUtils.FreeAndNull(ref _dtCatPrice);
        }

        /// <summary>
        /// Do On End CallBack method
        /// </summary>
        /// <param name="sender">Represent the Ox Connector object 
        ///  that call the callback method.</param>
        /// <param name="args">Represent the Ox Connector object 
        ///  <see cref="IEndMapEntityCallBackArgs"/>.</param>
        protected override void DoOnEndCallBack(
            object sender, IEndMapEntityCallBackArgs args)
        {
            DoDisposeFlux();
        }

        /// <summary>
        /// Sets a value indicating the connection to apply for this callback.
        /// </summary>        
        IOxdbProviderConnection ISageCallBack.Connection
        {
            set
            {
                this.connection = value;
            }
        }
    }
}
