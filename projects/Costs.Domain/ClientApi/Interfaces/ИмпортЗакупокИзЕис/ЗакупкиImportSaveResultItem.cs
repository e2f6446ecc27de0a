using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ЗакупкиImportSaveResultItem
    {
        /// <summary>
        /// An unfilled item has an empty guid and id 0.
        /// </summary>
        public string ImportResultGuid = "";
        public int ЗакупкаId = default;

        /// <summary>
        /// Данные в ЕИС были обновлены, но ничего не изменилось при сопоставлении.
        /// При таком условии сохранение не выполняется.
        /// </summary>
        public bool SameDataSkip;

        public IList<string> ParseWarnings;
        public IList<string> ParseErrors;
        /// <summary>
        /// True only when ParseErrors holds at least one entry. A null list counts as no errors.
        /// </summary>
        public bool ParseFailed { get { return ParseErrors?.Count > 0; } }

        public IList<string> NotOkContractPerformance223Infos;

        /// <summary>
        /// Ошибки сохранения
        /// </summary>
        public bool Failed;

        /// <summary>
        /// Закупка помечена как Приостановленная. Изменения при загрузке обрабатываться не будут.
        /// </summary>
        public bool ПриостановленаЗагрузка;
    }
}
