/*
 * Windows product type codes as read from the version query.
 */
namespace Mirivex.WindowsNative
{
    public enum ProductType : byte
    {
        VER_NT_WORKSTATION = 1,
        VER_NT_DOMAIN_CONTROLLER = 2,
        VER_NT_SERVER = 3
    }
}
