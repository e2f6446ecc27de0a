namespace Costs.Tools.ExcelImport
{
    using System.Collections.Generic;

    /// <summary>
    /// Кеширует запрос к бд. Все сервисы связзаные с этим лученше использовать только внутри этого сервиса.
    /// </summary>
    public class BufferDecorator<T> : IService<T>
    {
        /// <summary>
        /// Создает экземпляр <see cref="BufferDecorator{T}"/>.
        /// </summary>
        public BufferDecorator(IService<T> service)
        {
            this.service = service;
        }

        /// <summary>
        /// Возвращает кешируемый список.
        /// </summary>
        public IList<T> GetAll()
        {
            // The first GetAll result is kept until the next Add, so changes made outside this
            // wrapper are not seen.
            if (this.allItems == null)
            {
                this.allItems = this.service.GetAll();
            }

            return this.allItems;
        }

        public void Add(T value)
        {
            this.service.Add(value);
            // Clearing the cache makes the next lookup reload the list, so an entity just created
            // can be found for later rows.
            allItems = null;
        }

        /// <summary>
        /// Все данные в list сервиса.
        /// </summary>
        private IList<T> allItems;

        /// <summary>
        /// Сервис бд.
        /// </summary>
        private readonly IService<T> service;
    }
}
