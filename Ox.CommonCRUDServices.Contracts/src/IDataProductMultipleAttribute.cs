using System;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Multiple attribute product.
    /// </summary>
    public interface IDataProductMultipleAttribute : IDisposable
    {

        /// <summary>
        /// Creates a new data product attribute option.
        /// </summary>
        /// <returns>IDataProductAttribute :</returns>
        IDataProductAttribute NewDataProductAttribute();

        /// <summary>
        /// Gets or sets the name of the multiple attribute product.
        /// </summary>
        /// <value>The name of the product.</value>
        String Name { get; set; }



        /// <summary>
        /// Gets or sets the type of multiple attribute product :
        /// 1 select in dropdown list, 2 choice by radio button, 3 check box multiple choice.
        /// </summary>
        /// <value>The type of the product.</value>
        Int32 Type { get; set; }

        /// <summary>
        /// Sets the data product attribute.
        /// </summary>
        /// <value>The option.</value>

        IDataProductAttribute[] Options { set; }


    }

}
