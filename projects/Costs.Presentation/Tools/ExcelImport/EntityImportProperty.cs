namespace Costs.Tools.ExcelImport
{
    using System;
    using System.Linq;

using Mirivex.Domain;

    /// <summary>
    /// Свойство сущности, которое не является простым типом и указывает на другую сущность.
    /// Представляет собой решение проблемы:
    /// Владелец имеет собственность Сущность, которой нет в БД.
    /// Способы решения:
    /// - Добавить сущность или проигнорировать значение собственности (null).
    /// - Проигнорировать собственность.
    /// - Проигнорировать импортируемую строку.
    /// </summary>
    public class EntityImportProperty<TEntity> : ImportProperty<TEntity>, IEntityImportProperty
        where TEntity : class, IEntity
    {
        /// <summary>
        /// Схема свойства.
        /// </summary>
        private readonly ImportScheme<TEntity> scheme;

        /// <summary>
        /// Схема.
        /// </summary>
        public IImportScheme Scheme
        {
            get { return this.scheme; }
        }

        /// <summary>
        /// Действие при загрузке отсутствующей в БД сущности.
        /// </summary>
        public EntityCreateAction CreateAction { get; private set; }

        private IService<TEntity> service;
        public EntityImportProperty(string staticName, string memberName, ImportScheme<TEntity> scheme)
            : base(staticName, memberName)
        {
            this.scheme = scheme;
            this.CreateAction = EntityCreateAction.NoAction;
        }

        /// <summary>
        /// Устанавливает сервис для доступа к базе данных.
        /// </summary>
        public EntityImportProperty<TEntity> Service(IService<TEntity> service)
        {
            // The wrapper caches GetAll, so repeated lookups across rows read storage once per Add
            // instead of once per row.
            this.service = new BufferDecorator<TEntity>(service);
            return this;
        }

        /// <summary>
        /// This overload adapts the domain entity service first and then applies the same caching
        /// wrapper.
        /// </summary>
        public EntityImportProperty<TEntity> Service(Costs.Domain.IEntityService<TEntity> service)
        {
            this.service = new BufferDecorator<TEntity>(new EntityServiceAdapter<TEntity>(service));
            return this;
        }

        /// <summary>
        /// Устанавливает функцию сравнения объекта в файле с объектом из БД.
        /// </summary>
        public EntityImportProperty<TEntity> Compare(Func<TEntity, TEntity, bool> compareFunc)
        {
            this.compareFunc = compareFunc;
            return this;
        }

        /// <summary>
        /// Устанавливет найденное в БД значение. Значение определяется с помощью функции сравнения объектов функцией Compare.
        /// </summary>
        public EntityImportProperty<TEntity> LoadFromRepository()
        {
            // Without this call CreateAction stays NoAction and the loader leaves the row-built
            // instance in place without any storage lookup.
            this.CreateAction = EntityCreateAction.FindInRepository;
            return this;
        }

        /// <summary>
        /// Ищет объект в БД за помощью функции Compare.
        /// </summary>
        public object FindInRepository(object value)
        {
            // The exact type is required, so a subclass instance is rejected even though the cast
            // would succeed.
            if (value.GetType() != typeof(TEntity))
            {
                throw new ArgumentException("wrong type");
            }

            // Loads the whole cached list and returns the first match by the Compare function, or
            // null. Compare must be set before this runs, because a null delegate would fail on
            // the first candidate.
            return this.service.GetAll().FirstOrDefault(z => EntityEquals(z, value));
        }

        /// <summary>
        /// Добавляет в БД value через сервис из Service.
        /// </summary>
        public void PostToRepository(object value)
        {
            // As in FindInRepository, only an instance of exactly TEntity is accepted.
            if (value.GetType() != typeof(TEntity))
            {
                throw new ArgumentException("wrong type");
            }

            this.service.Add((TEntity)value);
        }

        /// <summary>
        /// Определяет дубликат сущности с помощью функции Compare.
        /// </summary>
        private bool EntityEquals(object a, object b)
        {
            return this.compareFunc((TEntity)a, (TEntity)b);
        }

        /// <summary>
        /// Функция сравнения двух объектов.
        /// </summary>
        private Func<TEntity, TEntity, bool> compareFunc;
    }
}
