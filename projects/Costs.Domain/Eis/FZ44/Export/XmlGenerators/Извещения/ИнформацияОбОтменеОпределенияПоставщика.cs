using Costs.Domain.Изменения;
using Costs.Domain.Закупки;
using JetBrains.Annotations;
using Mirivex.Domain;
using Mirivex.Helpers;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Извещения
{
	/// <summary>
	/// Информация об отмене определения поставщика
	/// </summary>
	public class ИнформацияОбОтменеОпределенияПоставщика
	{
		/// <summary>Дополнительная информация</summary>
		public string ДополнительнаяИнформация { get; set; }
		/// <summary>ПричинаИзменения</summary>
		public ОснованиеВнесенияИзменений ПричинаИзменения { get; set; }
	}
}
