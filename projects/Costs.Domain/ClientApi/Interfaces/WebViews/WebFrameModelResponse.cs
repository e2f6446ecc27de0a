using Costs.Presentation.Controls.Models;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;

namespace Costs.ClientApi.Interfaces.WebViews
{
    /// <summary>
    /// Модель для записи возвращаемых результатов логики экшенов (действий) из IWebFrameModel
    /// </summary>
    public class WebFrameModelResponse
    {
        /// <summary>
        /// Every property defaults to null, and nothing here requires any of them to be set.
        /// </summary>
        public NmckStoreModel NmckStoreModel { get; set; }
        public NmckDrugsStoreModel NmckDrugsStoreModel { get; set; }
        /// <summary>
        /// Fully qualified names bind these two types to Costs.Presentation.Controls.Models,
        /// whatever the imports bring in.
        /// </summary>
        public Costs.Presentation.Controls.Models.NmckMedStoreModel NmckMedStoreModel { get; set; }
        public Costs.Presentation.Controls.Models.NmckOrderStoreModel NmckOrderStoreModel { get; set; }

        /// <summary>
        /// Открыть поиск документации
        /// </summary>
        public ОткрытьПоискДокументацииDto ОткрытьПоискДокументации { get; set; }

        /// <summary>
        /// Отправить форму для запроса КП
        /// </summary>
        public ЗапроситьКпDto ЗапроситьКп { get; set; }
    }
}
