namespace Costs.Infrastructure
{
	/// <summary>
	/// Права доступа, назначаемые ролям.
	/// </summary>
	[global::System.Flags]
	public enum Rights
	{
		/// <summary>
		/// Администрирование.
		/// </summary>
		Admin = 1 << 0,

		/// <summary>
		/// Редактирование лимитов.
		/// </summary>
		EditЛимиты = 1 << 1,

		/// <summary>
		/// Редактирование закупок.
		/// </summary>
		EditЗакупки = 1 << 2,

		/// <summary>
		/// Редактирование справочников.
		/// </summary>
		EditСправочники = 1 << 3,
		MayViewUnadvertised = 1 << 4
	}
}
