/*
 * Records the termination of a contract's obligations (reason, date and note) together with its
 * attached files, each typed as owned by a ПрекращениеОбязательств. CreateCopy clones the record
 * and then gives the copy its own file list, built from per-file copies.
 */
using Mirivex.Domain;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Контракты
{
    [Description("Информация о прекращении контракта (обязательств по контракту)")]
    public class ПрекращениеОбязательств : VersionedEntityImpl, IValidable, ICopyFactory<ПрекращениеОбязательств>
    {
        private ICollection<ПрикрепленныйФайлВПрекращенииОбязательств> _файлы = new List<ПрикрепленныйФайлВПрекращенииОбязательств>();
        
        public virtual ПричинаПрекращенияОбязательств ПричинаПрекращенияОбязательств { get; set; }
        public virtual System.DateTime ДатаПрекращения { get; set; }
        public virtual string Примечание { get; set; }

        public virtual ICollection<ПрикрепленныйФайлВПрекращенииОбязательств> Файлы
        {
            // The getter recreates an empty list when the field was set to null, so callers never
            // receive null.
            get => _файлы ?? (_файлы = new List<ПрикрепленныйФайлВПрекращенииОбязательств>());
            set => _файлы = value;
        }

        public virtual ValidationResult Validate()
        {
            return new ValidationResult();
        }

        public virtual ПрекращениеОбязательств CreateCopy()
        {
            var copy = (ПрекращениеОбязательств)CloneWithoutId();
            // Replaces the cloned collection with a new list of per-file copies, so adding or
            // removing files on the copy leaves the original's list unchanged.
            copy.Файлы = Файлы.Select(x => x.CreateCopy()).ToList();
            return copy;
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    public class ПрикрепленныйФайлВПрекращенииОбязательств : ПрикрепленныйФайлBase,
        ICopyFactory<ПрикрепленныйФайлВПрекращенииОбязательств>
    {
        /// <summary>
        /// Fixed owner type that ties every such file to a ПрекращениеОбязательств.
        /// </summary>
        public override FileOwnerType OwnerType => FileOwnerType.ПрекращениеОбязательств;
        
        public ПрикрепленныйФайлВПрекращенииОбязательств()
        {
        }

        public ПрикрепленныйФайлВПрекращенииОбязательств(AttachedFileInfo fileInfo, string description) : base(fileInfo, description)
        {
        }

        public virtual ПрикрепленныйФайлВПрекращенииОбязательств CreateCopy()
        {
            return (ПрикрепленныйФайлВПрекращенииОбязательств)CloneWithoutId();
        }
    }
}
