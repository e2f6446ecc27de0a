/*
 * Shows a contract termination entry as a grid row. The execution type and document name are fixed
 * captions, and the other columns come from the base row. CreateCopy wraps a copy of the entity
 * with the same stage settings.
 */
using Costs.Domain.Контракты;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal class ПрекращениеОбязательствRowViewModel : ДокументИсполненияRowViewModel
    {
        /// <summary>
        /// The constructor takes only ПрекращениеОбязательств, so this cast holds for its entity.
        /// </summary>
        private ПрекращениеОбязательств ПрекращениеОбязательств => (ПрекращениеОбязательств)Entity;

        public ПрекращениеОбязательствRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении, 
            ПрекращениеОбязательств entity, 
            bool многоЭтапов,
            string этапCaption) : base(информацияОбИсполнении, entity, многоЭтапов, этапCaption)
        {

        }

        public override string ТипИсполнения => "Прекращение обязательств";

        public override string НазваниеДокумента => "Информация о прекращении контракта (обязательств по контракту)";

        /// <summary>
        /// The copy carries over the stage flag and the caption that the base keeps in ЭтапCaption.
        /// </summary>
        public override ДокументИсполненияRowViewModel CreateCopy()
        {
            return new ПрекращениеОбязательствRowViewModel(
                ИнформацияОбИсполнении,
                ПрекращениеОбязательств.CreateCopy(),
                МногоЭтапов,
                ЭтапCaption);
        }
    }
}
