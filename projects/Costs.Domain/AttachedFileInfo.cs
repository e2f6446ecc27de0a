using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain
{
    /// <summary>
    /// Информация о присоединенном файле, актуальная на момент присоединения
    /// </summary>
    public class AttachedFileInfo : ValueObjectImpl
    {
        /// <summary>
        /// Имя файла, заданное владельцем
        /// </summary>
        [NotNull]
        public string Name { get; set; } = "";
        /// <summary>
        /// Геш файла
        /// </summary>
        public string Hash { get; set; }
        /// <summary>
        /// Размер файла
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// Protected, so only derived types can create an instance without arguments.
        /// </summary>
        protected AttachedFileInfo()
        {
        }

        public AttachedFileInfo(string name, string hash, long size)
        {
            // A null name becomes empty so Name keeps its NotNull contract. Hash is stored as
            // given and may be null.
            Name = name ?? "";
            Hash = hash;
            Size = size;
        }
    }
}
