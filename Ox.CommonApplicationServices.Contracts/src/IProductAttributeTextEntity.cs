namespace Ox.CommonApplicationServices.Contracts
{
    using Ox.Sys.OxServices.Entity;
    using System;

    /// <summary>
    /// Interface of the product attribute text entity
    /// </summary>
    public interface IProductAttributeTextEntity : IEntity, IDisposable
    {
        #region Properties

        /// <summary>
        /// Free text for the attribute; Type tells which kind of attribute text it holds.
        /// </summary>
        string Text { get; set; }
        AttributeTextType Type { get; set; }

        #endregion
    }
}
