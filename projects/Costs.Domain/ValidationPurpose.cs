using Mirivex.Helpers;

namespace Costs.Domain
{
	/// <summary>
	/// The purpose sets how strict validation is. FormValidation skips the logical integrity
	/// checks.
	/// </summary>
	public enum ValidationPurpose
	{
		Unknown,
		/// <summary>
		/// Проверяются обязательства ВНУТР в отношении ЕИС
		/// </summary>
		ExportToEis,

		/// <summary>
		/// Проверяется форма, не требуем логическую целостность
		/// </summary>
		FormValidation,

		Ауп2007
	}
}
