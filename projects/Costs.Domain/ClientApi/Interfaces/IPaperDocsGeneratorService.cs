using Costs.ClientApi.Interfaces.PaperDocsGenerator;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис для создания документов для закупки с бумаги
    /// </summary>
    public interface IPaperDocsGeneratorService
    {
        /// <summary>
        /// Создает документы для закупки с бумаги по заданным параметрам
        /// </summary>
        PaperDocsGeneratorResponse Generate(PaperDocsGeneratorRequest paperDocsGeneratorRequest);
    }
}
