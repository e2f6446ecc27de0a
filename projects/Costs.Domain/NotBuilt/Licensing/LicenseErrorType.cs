/*
 * Lists the kinds of license check failure; None is the first member, so it is the default value
 * zero.
 */
namespace Costs.Licensing
{
	public enum LicenseErrorType
	{
		None,
		ЛицензияНеНайдена,
		ЛицензияИзЧерногоСписка,
		СрокДействияИстек,
		СтараяВерсия,
		МногоПодключений,
		UnhandledError,
		ЗаказчикиНеПредусмотренныеЛицензией,
		БлокировкаПрограммыИзЗаЗаказчиковНеПредусмотренныхЛицензией
	}
}
