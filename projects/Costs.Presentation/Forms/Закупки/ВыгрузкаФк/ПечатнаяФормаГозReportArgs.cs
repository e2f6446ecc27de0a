using System;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки.ВыгрузкаФк
{
	/// <summary>
	/// What the printed execution form of a state defence order needs: the purchase with its
	/// contract and the date the form is made on.
	/// </summary>
	public class ПечатнаяФормаГозReportArgs
	{
		public Закупка Закупка { get; }

		public DateTime ДатаФормирования { get; }

		public ПечатнаяФормаГозReportArgs(Закупка закупка, DateTime датаФормирования)
		{
			Закупка = закупка;
			ДатаФормирования = датаФормирования;
		}
	}
}
