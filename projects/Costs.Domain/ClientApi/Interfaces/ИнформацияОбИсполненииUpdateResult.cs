namespace Costs.ClientApi.Interfaces
{
	/// <summary>
	/// Outcome of an execution update. When Success is false, ErrorMessages holds the reasons.
	/// </summary>
	public class ИнформацияОбИсполненииUpdateResult
	{
		public int ИнформацияОбИсполненииId { get; set; }

		/// <summary>
		/// The version after the update, for optimistic concurrency on the next call.
		/// </summary>
		public int ИнформацияОбИсполненииVersion { get; set; }

		public bool ИсполнениеЗавершено { get; set; }

		/// <summary>
		/// Номер в рамках этапа
		/// </summary>
		public int НомерВРамкахЭтапа { get; set; }

		/// <summary>
		/// Возникшие проблемы
		/// </summary>
		public string[] ErrorMessages { get; set; }

		public bool Success { get; set; }
	}
}
