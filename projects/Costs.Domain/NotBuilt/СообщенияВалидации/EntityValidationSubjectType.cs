namespace Costs.Domain.СообщенияВалидации
{
	/// <summary>
	/// Объект валидации.
	/// </summary>
	public enum EntityValidationSubjectType
	{
		/// <summary>
		/// Unknown is zero, so any subject that is never assigned stays Unknown.
		/// </summary>
		Unknown = 0,
		Контракт = 1,
		Извещение = 2
	}
}
