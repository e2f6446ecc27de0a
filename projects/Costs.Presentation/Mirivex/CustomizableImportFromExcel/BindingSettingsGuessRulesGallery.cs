/*
 * Interchangeable strategies for guessing how range columns map to properties: finding the header
 * row, matching a column to a property by its data, spotting data rows, and a positional fallback.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mirivex.Clr;
using Costs.Tools.CustomizableImportFromExcel;

namespace Mirivex.CustomizableImportFromExcel
{
	public static class BindingSettingsGuessRulesGallery
	{
		static public Record GuessHeader_BestRelevanceFromTopN(RangeData data, PropertyInfoList infoList, int topN = 5)
		{
			// Each of the first topN rows is scored by summing, over its cells, the highest header
			// relevance any property gives that cell, and the highest-scoring row is returned.
			return data
				.Take(topN)
				.MaxBy(v => v
					.Cast<object>()
					.Sum(item => infoList
						.Max(x => x.GetRelevanceByHeaderRowsRules(item.ObjectToString()))));
		}

		static public PropertyInfo GuessData_BestRelevanceColumnIndex(int columnIndex, RangeData data, IList<PropertyInfo> propInfoes)
		{
			// перебираем все свойства, по столбцу, определяем релевантность каждойстроки
			// находим свойство с макисмальной релевантностью, и возвращаем
			PropertyInfo result = null;
			// Because the maximum starts at zero, a column that no property scores above 0 yields
			// null, and on ties the earlier property wins.
			decimal maxRelevance = 0;
			foreach (var propInfo in propInfoes)
			{
				// суммируем 
				var rel = data.Sum(x => propInfo.GetRelevanceByDataRowsRules(x[columnIndex]?.ToString()));
				if (rel > maxRelevance)
				{
					maxRelevance = rel;
					result = propInfo;
				}
			}
			return result;
		}

		static public Record GuessHeader_First(RangeData data, PropertyInfoList infoList)
		{
			return data != null && data.RecordsCount > 0 ? data[0] : null;
		}

		static public void InitOnNoMatch_ByOrder(RangeData data, PropertyInfoList infoList, BindingSettings bindingSettings)
		{
			var propInfoList = infoList.ToList();
			// Maps column i to property i up to the shorter of the two, e.g. 3 columns and 5
			// properties fill columns 0 to 2.
			for (int i = 0; i < Math.Min(bindingSettings.ColumnsCount, propInfoList.Count); i++)
			{
				bindingSettings[i] = propInfoList[i];
			}
		}

		static public void InitOnNoMatch_No()
		{
		}

		static public bool GuessDataRow_NumberExists(Record record)
		{
			// True when at least one cell is non-null and not a string, e.g. a number, so a row of
			// only text counts as non-data.
			return !record.Cast<object>().All(x => x is string || x == null);
		}
	}
}
