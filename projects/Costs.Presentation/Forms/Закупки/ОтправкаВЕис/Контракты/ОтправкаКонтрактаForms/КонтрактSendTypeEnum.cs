/*
 * Three send modes for a контракт, taking the default values 0, 1 and 2.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms
{
	public enum КонтрактSendTypeEnum
	{
		ОтправкаКонтракта,
		ОтправкаИзмененийКонтракта,
		ОтправкаИсправленияСведенийКонтракта,
	}
}
