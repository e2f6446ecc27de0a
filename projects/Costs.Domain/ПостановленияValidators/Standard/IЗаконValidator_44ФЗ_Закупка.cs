namespace Costs.ПостановленияValidators.Standard
{
	/// <summary>
	/// Валидатор для объектов типа <typeparamref name="T"/>.
	/// </summary>
	public interface ICostsDomainValidator<T>
	{
		/// <summary>
		/// Validation needs a unit of work, so checks can query persisted data.
		/// </summary>
		Domain.СообщенияВалидации.CostsValidationResults Validate(T obj, Mirivex.Domain.IUnitOfWork uow);
	}

	/// <summary>
	/// Валидатор для объектов типа <see cref="Costs.Domain.Закупки.Закупка"/>.
	/// </summary>
	public interface IЗаконValidator_44ФЗ_Закупка
	{
		Domain.СообщенияВалидации.CostsValidationResults Validate(Costs.Domain.Закупки.Закупка закупка, Mirivex.Domain.IUnitOfWork uow);
	}

	/// <summary>
	/// Ordered by severity, unlike EntityValidationMessageSeverity, where Error is 0 and Warning is
	/// 1. Do not cast between the two.
	/// </summary>
	public enum MessageType
	{
		Warning = 0,
		Error = 1,
		CriticalError = 2
	}
}
