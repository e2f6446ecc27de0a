using System;
using System.Collections.Generic;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// Строка таблицы найденных в ЕИС закупок: что найдено, с чем совпало в базе и чем кончилось сохранение.
    /// </summary>
    public class ЗакупкаInfo
    {
        public string Статус { get; set; }
        public string Закон { get; set; }
        public Закон EnumЗакон { get; set; }
        public DateTime? ДатаПубликации { get; set; }
        public string СпособЗакупки { get; set; }
        public string НазваниеЗакупки { get; set; }
        public DateTime? ДатаЗаключенияКонтракта { get; set; }
        public string РеестровыйНомерЗакупки { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public string Икз { get; set; }
        public decimal? НачальнаяЦенаЗакупки { get; set; }
        public decimal? НачальнаяЦенаЗакупкиБд { get; set; }
        public int? ЗакупкаId { get; set; }
        public bool ПриостановленаЗагрузка { get; set; }
        public string WarningsAndErrors { get; set; }
        public bool HasErrors { get; set; }
        public IList<string> NotOkContractPerformance223Infos { get; set; }

        /// <summary>
        /// Связывает строку с результатом сохранения этой закупки на сервере.
        /// </summary>
        public string ImportResultGuid { get; set; }
    }
}
