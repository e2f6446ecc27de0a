/*
 * Names a decree by its name, its conventional code of type КодПостановления, and the law it
 * applies under. The CA1720 suppression only concerns the identifier name of УсловныйКод.
 */
using System.Diagnostics.CodeAnalysis;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    public interface IИменованноеПостановление
    {
        /// <summary>Имя постановления</summary>
        string ИмяПостановления { get; }

        /// <summary>Условный код</summary>
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1720:Имена идентификаторов не должны содержать типы",
            Justification = "Прожект ID.")]
        КодПостановления УсловныйКод { get; }

        /// <summary>
        /// A ЗаконEnum value, where НеУказан is zero.
        /// </summary>
        ЗаконEnum Закон { get; }
    }
}
