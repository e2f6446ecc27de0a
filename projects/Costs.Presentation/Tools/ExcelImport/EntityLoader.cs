/*
 * Builds one TEntity per non-empty data row. Each row's cells are converted into the root scheme's
 * simple properties and into newly created nested entities. Nested entities are then replaced by
 * repository matches or posted as new ones, and validation rules run over the whole object tree.
 * Conversion and validation problems are collected as warnings instead of being thrown. The
 * current row and the warning list are fields that every step uses and that each call resets.
 */
namespace Costs.Tools.ExcelImport
{
    using System;
    using System.Collections.Generic;

    using Mirivex.Clr;

    /// <summary>
    /// One warning: the root entity it concerns (null when it was raised on a nested entity) and
    /// the message with its row prefix.
    /// </summary>
    public class LoadingError<TEntity> where TEntity : class
    {
        public TEntity Entity { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// Загружает сущности из IImportDataSource.
    /// </summary>
    public class EntityLoader<TEntity> : IEntityLoader<TEntity> where TEntity : class
    {
        /// <summary>
        /// Схема сущностей в файле импорта.
        /// </summary>
        private readonly ImportScheme<TEntity> rootScheme;

        public EntityLoader(ImportScheme<TEntity> rootScheme)
        {
            this.rootScheme = rootScheme;
        }

        /// <summary>
        /// Replaced by a new list at the start of each LoadEntities call and handed to the caller
        /// through resultErors.
        /// </summary>
        private IList<LoadingError<TEntity>> loadingErrors;

        /// <summary>
        /// Загружает данные.
        /// </summary>
        public IList<TEntity> LoadEntities(IImportDataSource dataSource, out IList<LoadingError<TEntity>> resultErors)
        {
            this.loadingErrors = new List<LoadingError<TEntity>>();
            var result = new List<TEntity>();

            // Keeping the row in a field lets AddWarning and the nested FillEntity calls see it.
            while ((this.row = NextRow(dataSource)) != null)
            {
                var entity = (TEntity)this.CreateInstanse(typeof(TEntity));

                FillEntity(this.rootScheme, entity, this.row);

                // Lookup runs after filling so Compare sees the file values. Validation runs after
                // lookup so a NotNull rule on an entity property reports a lookup that found
                // nothing.
                SetEntitiesFromRepository(this.rootScheme, entity);

                ValidateEntityProperties(this.rootScheme, entity);

                // An entity is added even when it produced warnings.
                result.Add(entity);
            }

            resultErors = this.loadingErrors;
            return result;
        }


        /// <summary>
        /// Blank rows that the source returns as null are skipped by asking up to 50 times. For
        /// example, 49 blank rows before data are crossed, while 50 nulls in a row end the load.
        /// </summary>
        private ImportRow NextRow(IImportDataSource dataSource)
        {
            for (var i = 0; i < 50; i++)
            {
                var row = dataSource.NextRow();
                if (row != null)
                {
                    return row;
                }
            }

            return null;
        }

        private void FillEntity(IImportScheme scheme, object entity, ImportRow dataToFill)
        {
            foreach (var prop in scheme.Properties)
            {
                // A column missing from the row leaves the member at the new instance's default.
                if (dataToFill.ColumnValues.ContainsKey(prop.StaticName))
                {
                    try
                    {
                        prop.SetProperty(entity, dataToFill.ColumnValues[prop.StaticName]);
                    }
                    catch (ImportPropertyConvertException e)
                    {
                        this.AddWarning(entity, e.Message);
                    }
                }
            }

            // A nested scheme's names carry its prefix, so a child "Name" under "Dept" is read
            // from column "Dept.Name" of the same row.
            foreach (var prop in scheme.EntityProperties)
            {
                var value = this.CreateInstanse(prop.Type);

                prop.SetProperty(entity, value);

                FillEntity(prop.Scheme, value, this.row);
            }
        }

        private void SetEntitiesFromRepository(IImportScheme scheme, object parentEntityInstance)
        {
            foreach (var prop in scheme.EntityProperties)
            {
                var propValue = this.GetPropertyValue(parentEntityInstance, prop.MemberName);

                // Depth-first: grandchildren are resolved before their parent is compared or
                // posted.
                SetEntitiesFromRepository(prop.Scheme, propValue);

                if (prop.CreateAction != EntityCreateAction.NoAction)
                {
                    if (prop.CreateAction == EntityCreateAction.CreateNew)
                    {
                        try
                        {
                            prop.PostToRepository(propValue);
                        }
                        catch (Exception)
                        {
                            // Any exception while posting drops the reference instead of failing
                            // the row.
                            prop.SetProperty(parentEntityInstance, null);
                        }
                    }
                    else if (prop.CreateAction == EntityCreateAction.FindInRepository)
                    {
                        // The lookup goes through BufferDecorator, so all rows share one GetAll
                        // result until an Add clears it.
                        var value = prop.FindInRepository(propValue);
                        if (value != null)
                        {
                            prop.SetProperty(parentEntityInstance, value);
                        }
                        else
                        {
                            prop.SetProperty(parentEntityInstance, null); // not found
                        }
                    }
                }
            }
        }

        private void ValidateEntityProperties(IImportScheme scheme, object entityInstance)
        {
            foreach (var prop in scheme.Properties)
            {
                // The value is read back from the object, so the check sees the converted value,
                // not the raw cell.
                var value = this.GetPropertyValue(entityInstance, prop.MemberName);
                if (!prop.Validate(value))
                {
                    this.AddWarning(entityInstance, prop.ValidateMessage);
                }
            }

            foreach (var prop in scheme.EntityProperties)
            {
                var value = this.GetPropertyValue(entityInstance, prop.MemberName);
                if (!prop.Validate(value))
                {
                    this.AddWarning(entityInstance, prop.ValidateMessage);
                }

                // Nested rules run only when the reference survived the repository step.
                if (value != null)
                {
                    this.ValidateEntityProperties(prop.Scheme, value);
                }
            }
        }

        private object CreateInstanse(Type type)
        {
            // The type needs a public parameterless constructor.
            return type.Assembly.CreateInstance(type.FullName);
        }

        private object GetPropertyValue(object instance, string propertyName)
        {
            return ReflectionHelper.GetPropertyOrFieldValue(instance, propertyName);
        }

        private void AddWarning(object instance, string text)
        {
            var entity = default(TEntity);
            // A nested entity is not a TEntity, so its warnings are stored with a null Entity.
            if (instance is TEntity)
            {
                entity = instance as TEntity;
            }

            var rowString = "";
            if (this.row != null)
            {
                // For ExcelDataSource, Number is the 1-based sheet row, giving for example "Строка
                // 7: " before the message.
                rowString = string.Format("Строка {0}: ", row.Number);
            }

            loadingErrors.Add(new LoadingError<TEntity>
            {
                Entity = entity,
                Message = rowString + text
            });
        }

        private ImportRow row;
    }
}
