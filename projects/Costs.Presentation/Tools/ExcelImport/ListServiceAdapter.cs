namespace Costs.Tools.ExcelImport
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Адаптер списка в сервис.
    /// </summary>
    public class ListServiceAdapter<T> : IService<T>
    {
        /// <summary>
        /// Создает экзеплпяр  <see cref="ListServiceAdapter{T}"/>.
        /// </summary>
        /// <param name="list">Список.</param>
        /// <param name="readOnly">Доступен ли добавеление в список.</param>
        public ListServiceAdapter(IList<T> list, bool readOnly)
        {
            // The list is shared, not copied, so Add changes the caller's list.
            this.list = list;
            this.readOnly = readOnly;
        }


        /// <summary>
        /// Возвращает сщзданный список.
        /// </summary>
        public IList<T> GetAll()
        {
            return this.list;
        }

        /// <summary>
        /// Добавляет value в список, если readOnly == false.
        /// </summary>
        public void Add(T value)
        {
            if (this.readOnly)
            {
                throw new NotSupportedException();
            }

            this.list.Add(value);
        }

        /// <summary>
        /// Список с которыми работает сервис.
        /// </summary>
        private readonly IList<T> list;

        /// <summary>
        /// Запрет на добавление новых элементов в список.
        /// </summary>
        private readonly bool readOnly;
    }
}
