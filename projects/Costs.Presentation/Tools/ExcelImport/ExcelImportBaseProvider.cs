/*
 * Subclasses supply the scheme and the column layout. The scheme is built once on first use and
 * shared by the loader and the mapper, so the mapper's column names are exactly the StaticNames
 * the loader reads.
 */
namespace Costs.Tools.ExcelImport
{
    /// <summary>
    /// Базовый класс поставщика схемы импорта.
    /// </summary>
    public abstract class ExcelImportBaseProvider<T> where T : class
    {
        private ImportScheme<T> scheme;

        private ImportScheme<T> Scheme
        {
            get
            {
                if (this.scheme == null)
                {
                    this.scheme = this.CreateScheme();
                }

                return this.scheme;
            }
        }

        /// <summary>
        /// Создает схему импорта.
        /// </summary>
        public abstract ImportScheme<T> CreateScheme();

        /// <summary>
        /// Отображает параметры схемы. Выполняется для формы mapper.
        /// </summary>
        public abstract void SetMapperColumns(ImportMapper mapper);

        public EntityLoader<T> EntityLoader()
        {
            return new EntityLoader<T>(this.Scheme);
        }

        public ImportMapper ImportMapper()
        {
            // The mapper starts with one column per name from this scheme and its nested schemes,
            // and SetMapperColumns then assigns their indexes.
            var mapper = new ImportMapper(this.Scheme.GetAllPropertyNames());

            this.SetMapperColumns(mapper);
            
            return mapper;
        }
    }
}
