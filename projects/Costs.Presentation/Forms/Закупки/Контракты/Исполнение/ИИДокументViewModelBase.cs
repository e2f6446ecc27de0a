/*
 * Base for the editor view models of execution documents. It carries the edited entity and the
 * chosen execution record item, and it hands both validation and ToString to the entity, so Entity
 * must be set before either is used.
 */
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal abstract class ИИДокументViewModelBase<TEntity, TViewModel> : IValidable, IДокументИсполненияViewModel<TEntity>
    where TEntity : IValidable, ICopyFactory<TEntity>
    where TViewModel : IДокументИсполненияViewModel<TEntity>, new()
    {
        public TEntity Entity { get; set; }

        public ИИComboItem ИнформацияОбИсполненииComboItem { get; set; }

        public ValidationResult Validate()
        {
            return Entity.Validate();
        }

        public override string ToString()
        {
            return Entity.ToString();
        }
    }
}
