/*
 * Default external link string, with [=] pairs joined by [&] and href left empty.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    public static class ProductUrlExternalLink
    {
        public const string DefaultValue = "hlid[=]2048[&]href[=]";
    }
}
