using Costs.Domain;
using Costs.Domain.ПланыОплат;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
	/// <summary>
	/// Агрегат: сводит строки плана оплаты в одну запись/коллекцию пригодную для выгрузки в ЕИС
	/// </summary>
	public class АгрегатПланаОплатыКонтракта
	{
		/// <summary>
		/// КБК / КВР/ КОСГУ
		/// </summary>
		public string КодКБКилиКВРилиКосгу { get; set; }
		public ТипКБК ТипКБК { get; set; }
		/// <summary>
		/// Marks whether КодКБКилиКВРилиКосгу holds a budget code rather than a KVR or KOSGU code.
		/// </summary>
		public bool ЭтоКбк { get; set; }
		public int Год { get; set; }
		/// <summary>
		/// Null month means the amount covers the whole year.
		/// </summary>
		public int? Месяц { get; set; }
		public decimal СуммаВРублях { get; set; }		
		public string TargetArticle { get; set; }
		public КодПоступленияСредств? КодПоступления { get; set; }

	}
}
