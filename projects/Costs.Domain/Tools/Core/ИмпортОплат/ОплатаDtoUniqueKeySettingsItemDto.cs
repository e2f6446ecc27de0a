using Costs.Domain.Services.Interfaces.ИмпортОплат;
namespace Costs.Tools.Core.ИмпортОплат
{
	/// <summary>
	/// DTO ОплатаDtoUniqueKeySettingsItem
	/// </summary>
	public class ОплатаDtoUniqueKeySettingsItemDto
    {
        /// <summary>
        /// Needed for deserialization. Leaves Member null until it is set.
        /// </summary>
        public ОплатаDtoUniqueKeySettingsItemDto()
        {
            
        }

        public ОплатаDtoUniqueKeySettingsItemDto(ОплатаDtoUniqueKeySettingsItem item)
        {
            NullTreatment = item.NullTreatment;
            // Only the name is kept. On load it is always resolved against ОплатаДto.
            Member = item.Member.Name;
        }

        /// <summary>
        /// Действия в случае null
        /// </summary>
        public NullTreatment NullTreatment { get; set; }

        /// <summary>
        /// Название поля или свойства ОплатаDto
        /// </summary>
        public string Member { get; set; }
    }
}
