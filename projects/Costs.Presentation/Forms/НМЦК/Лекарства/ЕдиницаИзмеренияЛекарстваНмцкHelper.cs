using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Presentation.Forms.НМЦК.Лекарства.Models;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	/// <summary>
	/// Единицы измерения лекарственного препарата в расчете НМЦК ЛП: дозировка препарата расчета
	/// собирается так же, как у препарата справочника.
	/// </summary>
	public class ЕдиницаИзмеренияЛекарстваНмцкHelper : ЕдиницаИзмеренияЛекарстваHelper
	{
		public ЕдиницаИзмеренияЛекарстваНмцкHelper(OkeiService okeiService) : base(okeiService)
		{
		}

		/// <summary>
		/// Возвращает полную форму дозировки препарата расчета
		/// </summary>
		public string GetДозировкаInfo(ЛекарственныйПрепаратНмцкЛп препарат)
		{
			if (препарат == null) return null;
			if (string.IsNullOrEmpty(препарат.ПолнаяФормаДозировки) || препарат.ПолнаяФормаДозировки.ToLower().Equals("не указано"))
				return препарат.ЗначениеДозировки != 0 ? $"{препарат.ЗначениеДозировки:G29} {GetСокращение(препарат.ЕдиницаИзмеренияДозировки)}" : string.Empty;

			return препарат.ПолнаяФормаДозировки;
		}
	}
}
