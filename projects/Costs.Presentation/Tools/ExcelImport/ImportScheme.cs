namespace Costs.Tools.ExcelImport
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Linq.Expressions;

    using Mirivex.Clr;
    using Mirivex.Domain;

    public class ImportScheme<TEntity> : IImportScheme
    {
        /// <summary>
        /// Префикс имени свойств -- для вложенных сущностей.
        /// </summary>
        private readonly string prefix;
        private IImportProperty lastProperty;

        /// <summary>
        /// Свойства сущности.
        /// </summary>
        public IList<IImportProperty> Properties { get; private set; }

        /// <summary>
        /// Свойства-сущности.
        /// </summary>
        public IList<IEntityImportProperty> EntityProperties { get; private set; }

        public ImportScheme()
            : this(null)
        {
        }

        private HashSet<string> uniqNames = new HashSet<string>();

        public ImportScheme(string prefix)
        {
            // A nested scheme prefixes its names with the parent's column name and a dot, for
            // example "Owner" + "Name" becomes "Owner.Name".
            this.prefix = string.IsNullOrWhiteSpace(prefix) ? string.Empty : prefix + ".";
            this.Properties = new List<IImportProperty>();
            this.EntityProperties = new List<IEntityImportProperty>();
        }

        /// <summary>
        /// Позволяет проверять заголовочное свойство по specification'у и указывает сообщение об ошибке в случае несоответствия.
        /// Проверка запускается после всех остальных.
        /// See <see cref="IImportProperty.SetProperty"/>.
        /// </summary>
        public ImportScheme<TEntity> SetValidateInfo(Func<object, bool> func, string message)
        {
            // This applies to the most recent simple Property call. A nested entity property does
            // not change lastProperty, so a call after one would target an earlier property.
            if (this.lastProperty != null)
            {
                this.lastProperty.SetValidateInfo(func, message);
            }

            return this;
        }

        /// <summary>
        /// Ставит ограничение на то, что значение заголовочного свойства должно быть не null при проверке.
        /// </summary>
        public ImportScheme<TEntity> NotNull()
        {
            if (this.lastProperty != null)
            {
                this.lastProperty.NotNull(string.Format("поле '{0}' обязательно для заполнения", this.lastProperty.StaticName));
            }

            return this;
        }

        /// <summary>
        /// Добавляет свойство с именем свойства заголовка и сущностью в которую будет уставновлено свойство.
        /// </summary>
        public ImportScheme<TEntity> Property<TProperty>(string name, Expression<Func<TEntity, TProperty>> member)
        {
            var actualName = this.WithPrefix(name);
            // Uniqueness is checked only within this scheme instance. The prefix is what keeps
            // names apart across nested schemes.
            this.AssertUnique(actualName);

            var memberName = this.GetMemberName(member);
            this.lastProperty = new ImportProperty<TProperty>(actualName, memberName);
            this.Properties.Add(this.lastProperty);
            return this;
        }

        /// <summary>
        /// Добавляет свойство вложенной сущности. Так же принимает name -- имя свойства-заголовка и инициализирует схему вложенной сущности.
        /// </summary>
        public EntityImportProperty<T> Property<T>(string name, Expression<Func<TEntity, T>> member, Action<ImportScheme<T>> schemeInitializer)
            where T : class, IEntity
        {
            var actualName = this.WithPrefix(name);
            this.AssertUnique(actualName);

            var memberName = this.GetMemberName(member);
            var newScheme = new ImportScheme<T>(actualName);
            // The nested scheme is filled before the property is registered, so the initializer's
            // names already carry the prefix.
            schemeInitializer(newScheme);

            var newProp = new EntityImportProperty<T>(actualName, memberName, newScheme);
            this.EntityProperties.Add(newProp);
            return newProp;
        }

        /// <summary>
        /// Возвращает названия всех заголовочных свойств для этой схемы и вложенных схем.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Maybe later fix it.")]
        public IList<string> GetAllPropertyNames()
        {
            var result = new List<string>();
            result.AddRange(Properties.Select(z => z.StaticName));
            // Nested names are listed after this scheme's own names, recursively.
            result.AddRange(EntityProperties.SelectMany(z => z.Scheme.GetAllPropertyNames()));
            return result;
        }

        /// <summary>
        /// Возвращает имя свойства или поля в выражении.
        /// </summary>
        private string GetMemberName(LambdaExpression member)
        {
            return ReflectionHelper.GetMemberInfo(member).Name;
        }

        private void AssertUnique(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || uniqNames.Contains(name))
            {
                throw new Exception("Задайте не пустой и уникальный name!");
            }

            uniqNames.Add(name);
        }

        /// <summary>
        /// Возвращает propertyName с префиксом.
        /// </summary>
        private string WithPrefix(string propertyName)
        {
            return this.prefix + propertyName;
        }
    }
}
