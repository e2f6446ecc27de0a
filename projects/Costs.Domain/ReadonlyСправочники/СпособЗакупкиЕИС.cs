using System;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// Представляет загруженный из ЕИС справочник способов закупок.
    /// </summary>
    public class СпособЗакупкиЕИС
    {
        /// <summary>
        /// Compared against SubsystemType; these two values are the only ones the SubsystemType doc
        /// lists.
        /// </summary>
        public const string ФЗ44_SubsystemType = "FZ44";
        public const string ФЗ94_SubsystemType = "FZ94";

        /// <summary>
        /// Код способа закупки
        /// </summary>
        public string PlacingWayId
        {
            get; set;
        }

        /// <summary>
        /// Код способа закупки (978/979/etc)
        /// 
        /// Как правило, используется для печатных форм (как пример - действующее приложение 2 к приказу 567.1)
        /// </summary>
        public string Code
        {
            get; set;
        }

        /// <summary>
        /// Наименование способа закупки
        /// </summary>
        public string Name
        {
            get; set;
        }

        /// <summary>
        /// Тип закупки
        /// </summary>
        /// <value>
        /// "Конкурс|Аукцион|РЗ|ЭК"
        /// </value>
        public string Type
        {
            get; set;
        }

        /// <summary>
        /// Подсистема
        /// </summary>
        /// <value>
        /// "FZ44|FZ94"
        /// </value>
        public string SubsystemType
        {
            get;
            set;
        }

        /// <summary>
        /// Флаг доступности способа закупки
        /// </summary>
        public bool Actual
        {
            get; set;
        }
    }
}
