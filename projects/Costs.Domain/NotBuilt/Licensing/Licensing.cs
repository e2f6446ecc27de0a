/*
 * Defines license kinds and warning kinds; LicenseType numbering starts at 1, not 0.
 */
using Newtonsoft.Json;

namespace Costs.Licensing
{
	public enum LicenseType
	{
		Trial = 1,
		Standard = 2
	}

	public enum LicenseWarningType
	{
		Undescribed,
		ЗаказчикиНеПредусмотренныеЛицензией
	}
}
