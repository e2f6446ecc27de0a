namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	internal partial class
		ПрекращениеОбязательствViewModelView
	{
		#region Реквизиты

		/// <inheritdoc />
		public Mirivex.UICommon.IDataSource<
				Costs.Domain.Контракты.ПричинаПрекращенияОбязательств>
			ПричинаПрекращенияОбязательств { get; }

		/// <inheritdoc />
		public Mirivex.UICommon.IDataSource<System.DateTime> ДатаЗаполненияДокумента { get; }

		/// <inheritdoc />
		public Mirivex.UICommon.IDataSource<System.DateTime> ДатаПрекращения { get; }

		/// <inheritdoc />
		public Mirivex.UICommon.IDataSource<string> Примечание { get; }

		#endregion
	}
}
