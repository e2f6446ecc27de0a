/*
 * Decree groups whose Order attributes differ from declaration order, so Преференции sorts before
 * Квотирование.
 */
using Costs.Decree.Attributes;

namespace Costs.Decree.Models
{
    public enum DecreeGroupEnum
    {
        [Order(1)] НациональныйРежим = 0,
        [Order(3)] Квотирование,
        [Order(2)] Преференции,

        [Order(4)] Прочее
    }
}
