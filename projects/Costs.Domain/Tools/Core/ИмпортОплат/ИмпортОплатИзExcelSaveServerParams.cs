using System.Collections.Generic;

namespace Costs.Tools.Core.ИмпортОплат
{
    /// <summary>
    /// Параметры сохранения данных
    /// </summary>
    public class ИмпортОплатИзExcelSaveServerParams
    {
        /// <summary>
        /// Элементы
        /// </summary>
        public IList<ДокументОбОплатеDtoBase> Items { get; set; }

        /// <summary>
        /// Настройки уникальности ключа
        /// </summary>
        public ОплатаDtoUniqueKeySettingsDto UniqueKeySettingsDto { get; set; }
    }
}
