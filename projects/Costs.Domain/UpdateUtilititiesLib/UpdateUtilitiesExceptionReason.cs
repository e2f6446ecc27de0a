/*
 * Failure kinds set by UpdatesInfoExternalService and UpdatesInfoParser.
 */
namespace Costs.UpdateUtilititiesLib
{
	public enum UpdateUtilitiesExceptionReason
	{
		ПустойОтветОтСервераОбновлений,
		НеУдалосьСвязатьсяССерверомОбновления,
		НеизвестныйФорматОтветаСервераОбновлений,

	}
}
