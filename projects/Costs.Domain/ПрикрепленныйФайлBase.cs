/*
 * Abstract base for attachment entities that wraps an AttachedFileInfo kept in a protected field,
 * which subclasses and the FileInfo property share. Name and Size read through that field and give
 * null and 0 when no file is set, and ToString returns Name. Validate reports an error only when
 * FileInfo is null. Subclasses must supply OwnerType.
 */
using System.IO;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain
{
    /// <summary>
    /// Базовый класс для классов для прикрепленных файлов,
    /// в нем содержится сам AttachedFileInfo
    /// </summary>
    public abstract class ПрикрепленныйФайлBase : EntityImpl, IValidable
    {
        /// <summary>
        /// Информация о прикрепленном файле
        /// </summary>
        protected AttachedFileInfo fileInfo;

        public ПрикрепленныйФайлBase()
        {
        }

        public ПрикрепленныйФайлBase(AttachedFileInfo fileInfo, string description)
        {
            this.fileInfo = fileInfo;
            Description = description;
        }

        public virtual string Name => fileInfo?.Name;

        public override string ToString()
        {
            return Name;
        }

        public virtual long Size => fileInfo?.Size ?? 0;

        public abstract FileOwnerType OwnerType { get; }
        public virtual string Description { get; set; }

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();
            if (FileInfo == null)
                result.AddError("Файл не указан");
            return result;
        }
        /// <summary>
        /// Name, Size and the constructors use the field directly, so overriding this property does
        /// not change what they see.
        /// </summary>
        public virtual AttachedFileInfo FileInfo
        {
            get { return fileInfo; }
            set { fileInfo = value; }
        }
    }
}
