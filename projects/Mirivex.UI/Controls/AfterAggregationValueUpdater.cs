using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Controls
{
    /// <summary>
    /// Абстрактный класс, который используется для подсчета итогов в столбцах. Можно переопределить класс <see cref="AfterAggregationValueUpdater{TRowObject,TCellObject}"/>
    /// </summary>
    public abstract class AfterAggregationValueUpdater
    {
        /// <summary>
        /// Итоги столбца используются или нет
        /// </summary>
        public bool Используется { get; set; }

        /// <summary>
        /// Метод, который подсчитывает итоги столбца
        /// </summary>
        /// <param name="objects">Список ячеек данного столбца</param>
        public abstract object UpdateValue(IList<object> objects);

        /// <summary>
        /// Метод, который преобразует итоги к строковому типу
        /// </summary>
        /// <param name="value">Итоги</param>
        public abstract string ValueAsString(object value);
    }

    /// <summary>
    /// Конкретный класс, который нужно переопределить, если необходимо переопределение подсчета итогов столбца
    /// </summary>
    /// <typeparam name="TRowObject">Тип строки</typeparam>
    /// <typeparam name="TCellObject">Тип ячейки столбца(Тот, который возвращает класс <see cref="PColumn.DataFieldDefinition"/>)</typeparam>
    public abstract class AfterAggregationValueUpdater<TRowObject, TCellObject> : AfterAggregationValueUpdater
    {
        /// <summary>
        /// Метод, который подсчитывает итоги столбца
        /// </summary>
        /// <param name="objects">Список ячеек данного столбца</param>
        protected abstract TCellObject UpdateValue(IList<TRowObject> objects);

        /// <summary>
        /// Метод, который преобразует итоги к строковому типу
        /// </summary>
        /// <param name="value">Итоги</param>
        protected abstract string ValueAsString(TCellObject value);

        /// <summary>
        /// Метод, который подсчитывает итоги столбца
        /// </summary>
        /// <param name="objects">Список ячеек данного столбца</param>
        public sealed override object UpdateValue(IList<object> objects)
        {
            // Every element is cast to TRowObject, and a wrong element type throws
            // InvalidCastException. The list passed on is a new copy.
            return UpdateValue(objects.Select(c => (TRowObject)c).ToList());
        }

        /// <summary>
        /// Метод, который преобразует итоги к строковому типу
        /// </summary>
        /// <param name="value">Итоги</param>
        public sealed override string ValueAsString(object value)
        {
            // A null total gives an empty string and never reaches the typed overload. Other
            // values must be TCellObject or the cast throws.
            if (value == null)
            {
                return string.Empty;
            }

            return ValueAsString((TCellObject)value);
        }
    }
}
