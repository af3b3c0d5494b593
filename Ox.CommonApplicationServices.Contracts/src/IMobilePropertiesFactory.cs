/*
 * Declares a factory whose single method supplies an IMobilePropertiesEntity instance.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IMobilePropertiesFactory
    {
        IMobilePropertiesEntity NewMobilePropertiesEntity();
    }
}
