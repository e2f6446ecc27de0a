using System;
using JetBrains.Annotations;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Предоставление разъяснений документации
    /// </summary>
    public class ПредоставлениеРазъясненийДокументации
    {
        /// <summary>
        /// Дата и время начала предоставления разъяснений документации
        /// </summary>
        [CanBeNull]
        public DateTime? ДатаНачалаUtc { get; set; }

        /// <summary>
        /// Дата и время окончания предоставления разъяснений документации
        /// </summary>
        [CanBeNull]
        public DateTime? ДатаОкончанияUtc { get; set; }

        /// <summary>
        /// Информация о предоставлении разъяснений
        /// </summary>
        [CanBeNull]
        public string ТекстРазъяснений { get; set; }

        /// <summary>
        /// True only when both dates are unset and the text is null or empty. Whitespace-only text
        /// counts as content.
        /// </summary>
        public virtual bool IsEmpty() => !ДатаНачалаUtc.HasValue && !ДатаОкончанияUtc.HasValue && string.IsNullOrEmpty(ТекстРазъяснений);
    }
}
