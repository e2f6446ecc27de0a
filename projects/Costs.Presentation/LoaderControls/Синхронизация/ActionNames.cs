/*
 * Holds the Russian display captions for the synchronization actions: create new, update, skip and
 * invalid.
 */
namespace Costs.Presentation.LoaderControls.Синхронизация
{
    internal static class ActionNames
    {
        public const string CreateNew = "Создать новую";
        public const string Update = "Обновить";
        public const string Skip = "Пропустить";
        public const string Invalid = "Невалидная";
    }
}
