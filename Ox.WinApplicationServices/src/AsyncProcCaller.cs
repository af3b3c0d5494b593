/*
 * Declares a delegate type for methods that take no arguments and return nothing.
 */
namespace Ox.WinApplicationServices
{
    public delegate void AsyncProcCaller();
}
