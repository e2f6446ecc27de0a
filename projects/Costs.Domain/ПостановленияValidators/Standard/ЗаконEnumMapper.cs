/*
 * Converts a Закон value to the matching ЗаконEnum member for 44-FZ, 223-FZ and unspecified. Any
 * other value throws ArgumentOutOfRangeException with no message.
 */
using System;
using Costs.Decree.Models;
using Mirivex.Domain.Standard_1_2;

namespace Costs.ПостановленияValidators.Standard
{
    public static class ЗаконEnumMapper
    {
        public static ЗаконEnum Map(this Закон закон)
        {
            switch (закон)
            {
                case Закон.ФЗ_44:
                    return ЗаконEnum.ФЗ_44;

                case Закон.ФЗ_223:
                    return ЗаконEnum.ФЗ_223;

                case Закон.НеУказан:
                    return ЗаконEnum.НеУказан;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
