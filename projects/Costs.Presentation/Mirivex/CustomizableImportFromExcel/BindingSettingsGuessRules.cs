/*
 * Default mapping rules for the customizable Excel import. Each virtual method delegates to one
 * strategy in BindingSettingsGuessRulesGallery, so a subclass can replace a single step.
 */
using System.Collections.Generic;
using Mirivex.Clr;
using Costs.Tools.CustomizableImportFromExcel;

namespace Mirivex.CustomizableImportFromExcel
{
	/// <summary>
	/// Функция для угадывания схемы отображения
	/// </summary>
	public class BindingSettingsGuessRules : IBindingSettingsGuessRules
	{
		/// <summary>
		/// Picks the best-scoring row among the first five as the header.
		/// </summary>
		public virtual Record GuessHeader(RangeData data, PropertyInfoList infoList)
		{
			return BindingSettingsGuessRulesGallery.GuessHeader_BestRelevanceFromTopN(data, infoList);
		}

		public virtual PropertyInfo GuessHeaderByDataRows(int columnIndex, RangeData data, IList<PropertyInfo> propInfoes )
		{
			return BindingSettingsGuessRulesGallery.GuessData_BestRelevanceColumnIndex(columnIndex, data, propInfoes);
		}

		/// <summary>
		/// A row counts as data when any cell is neither a string nor null.
		/// </summary>
		public virtual bool GuessDataRow(Record record)
		{
			return BindingSettingsGuessRulesGallery.GuessDataRow_NumberExists(record);
		}

		public virtual void InitOnNoMatch(RangeData data, PropertyInfoList infoList, BindingSettings bindingSettings)
		{
			BindingSettingsGuessRulesGallery.InitOnNoMatch_ByOrder(data, infoList, bindingSettings);
		}
	}
}
