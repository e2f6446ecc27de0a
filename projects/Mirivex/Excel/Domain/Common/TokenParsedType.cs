namespace Mirivex.Excel.Domain.Common
{
	using System;

	/// <summary>
	/// Result kinds of substitution; NoTokens means the cell had no complete placeholder and is
	/// left unchanged.
	/// </summary>
	public enum TokenParsedType 
	{
		/// <summary>
		/// Пустой шаблон
		/// </summary>
		Blank,
		/// <summary>
		/// Числовое значения
		/// </summary>
		Numeric,
		/// <summary>
		/// Формула
		/// </summary>
		Formula,
		/// <summary>
		/// Текстовая строка
		/// </summary>
		String,
		
		/// <summary>
		/// Дата
		/// </summary>
		DateTime,
		
		/// <summary>
		/// логический тип - Истина / Ложь
		/// </summary>
		Boolean,
		
		NoTokens
	};
}
