/*
 * Three characteristic enums: ВидХарактеристики, ТипВыбораХарактеристики and ТипХарактеристики,
 * each member pinned to an explicit number starting at 0.
 */
namespace Costs.ClientApi.ExternalServices.Services
{
	public enum ВидХарактеристики
	{
		Неизменяемая = 0,
		ИзменяемаяСОднимЗначением = 1,
		ИзменяемаяСНесколькимиЗначениями = 2,
	}

	public enum ТипВыбораХарактеристики
	{
		Единственный = 0,
		Множественный = 1,
		Неизменяемый = 2,
	}

	public enum ТипХарактеристики
	{
		Качественная = 0,
		Количественная = 1,
	}
}
