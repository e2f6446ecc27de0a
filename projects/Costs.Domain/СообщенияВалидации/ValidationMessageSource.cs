namespace Costs.Domain.СообщенияВалидации
{
	/// <summary>
	/// Источник валидации.
	/// </summary>
	public enum ValidationMessageSource
	{
		/// <summary>
		/// Unknown is zero and is the default for a source that is never set. Append new sources
		/// after Лимиты so stored values keep their meaning.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Валидация методами самого объекта.
		/// </summary>
		SelfValidation = 1,
		/// <summary>
		/// Проверка на уникальность.
		/// </summary>
		Uniqueness = 2,
		/// <summary>
		/// Проверка при выгрузке данных в ЕИС.
		/// </summary>
		ExportToEis = 3,
		/// <summary>
		/// Постановление.
		/// </summary>
		Decree = 4,
		/// <summary>
		/// Проверка лимитов.
		/// </summary>
		Лимиты = 5,
		/// <summary>
		/// Закупки 44-ФЗ ИП.
		/// </summary>
		Закупки44ФЗ_ИП = 6,
	}
}
