using Costs.Domain.Контракты;
using Costs.Domain;
using Costs.Domain.Закупки;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export
{
    /// <summary>
    /// Fix returns three outcomes, so callers must treat null (cannot fix) apart from false
    /// (nothing to fix).
    /// </summary>
    public interface IContractSidFixer
    {
        /// <summary> Проверка вида закупки на соответствие сидам в этапах оплаты, если несоответствие исправляем </summary>
        /// <returns><see langword="true"/> - исправили,<see langword="false"/> - не надо исправлять,<see langword="null"/>- исправить невозможно(сиды в разных этапах оплаты,сиды в этапах оплаты отсутствуют)</returns>
        bool? Fix([NotNull]Контракт контракт);

        /// <summary> Проверка сидов в этапах исполнения контракта, если хотя бы в одной стоит признак заключения контракта - отправляем сиды контракта в этапы исполнения </summary>
        void ИсправитьСидыВЭтапахИсполненияКонтракта([NotNull]Контракт контракт);
    }
}
