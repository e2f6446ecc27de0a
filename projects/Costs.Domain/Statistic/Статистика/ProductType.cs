/*
 * Byte-sized copy of the Windows VER_NT_* product-type codes 1 to 3.
 */
namespace Costs.Statistic.Статистика
{
    internal enum ProductType : byte
    {
        VER_NT_WORKSTATION = 1,

        VER_NT_DOMAIN_CONTROLLER = 2,

        VER_NT_SERVER = 3
    }
}
