/*
 * Serializable form of the uniqueness settings, storing member names as strings alongside their
 * NullTreatment. The constructor flattens settings into item DTOs, and
 * ToОплатаDtoUniqueKeySettings rebuilds them through the builder, resolving each name against
 * ОплатаDto again.
 */
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Tools.Core.ИмпортОплат
{
	/// <summary>
	/// DTO ОплатаDtoUniqueKeySettings
	/// </summary>
	public class ОплатаDtoUniqueKeySettingsDto
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ОплатаDtoUniqueKeySettingsDto()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ОплатаDtoUniqueKeySettingsDto(ОплатаDtoUniqueKeySettings settings)
        {
            // Enumerates the settings' items in list order and converts each one to a
            // name-and-treatment pair.
            Items = settings.Select(x => new ОплатаDtoUniqueKeySettingsItemDto(x)).ToList();
        }

        /// <summary>
        /// Элементы
        /// </summary>
        public IList<ОплатаDtoUniqueKeySettingsItemDto> Items { get; set; }

        /// <summary>
        /// Конвертирует ОплатаDtoUniqueKeySettingsDto в ОплатаDtoUniqueKeySettings
        /// </summary>
        public ОплатаDtoUniqueKeySettings ToОплатаDtoUniqueKeySettings()
        {
            var builder = new ОплатаDtoUniqueKeySettingsBuilder();
            // A name that matches no public member of ОплатаDto throws here. Duplicate names keep
            // the last treatment.
            builder.AddDtoMembers(Items);
            return builder.Build();
        }
    }
}
