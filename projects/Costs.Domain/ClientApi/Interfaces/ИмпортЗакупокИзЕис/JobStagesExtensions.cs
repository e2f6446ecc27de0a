/*
 * Maps each JobStages value of the ЕИС purchase import job to a Russian display title for showing
 * progress.
 */
namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public static class JobStagesExtensions
    {
        public static string Title(this JobStages stage) {
            switch(stage)
            {
                case JobStages.Initial: return "";
                case JobStages.ReceivingIds: return "Получение списка закупок ЕИС";
                case JobStages.ReceivingЗакупки: return "Получение закупок ЕИС";
                case JobStages.Association: return "Сопоставление с закупками в базе";
                case JobStages.ReadyToSave: return "Закупки готовы для сохранения в базу";
                case JobStages.LoadingAndSaving: return "Загрузка закупок из ЕИС с сохранением в базу";
                case JobStages.Failed: return "Ошибка загрузки";
                case JobStages.SavingCompleted: return "Сохранение выполнено";
            }
            // Initial and any value the switch doesn't list, such as an undefined integer cast to
            // JobStages, both give an empty title.
            return "";
        }
    }
}
