/*
 * Records, through two handlers, whether any non-null position was added or edited. SendStatistics
 * then reports an "Insert" event and/or an "Update" event under the category and action given at
 * construction. The flags are never cleared, so each later SendStatistics call sends the same
 * events again.
 */
using Costs.ClientApi.Interfaces;
using Costs.Decree;
using Costs.Models;
using Costs.Statistic;
using Costs.Statistic.Статистика;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation {
	/// <summary>
	/// Отправляет статистику ТОЛЬКО Вставки и Обновления итоговых позиций
	/// </summary>
	public class SenderИтоговыеПозицииAddedOrEditedStatistics<T> : ISenderПозицииStatistics {
		private bool hasEditedPosition;
		private bool hasAddedPosition;
		private readonly string category;
		private readonly string action;

		public SenderИтоговыеПозицииAddedOrEditedStatistics(string category, string action) {
			this.category = category;
			this.action = action;
		}

		private void OnObjectEdited(object sender, ObjectEventArgs<T> e) {
			//если была редакция.
			if (e.Value != null) {
				hasEditedPosition = true;
			}
		}

		private void OnObjectAdded(object sender, ObjectEventArgs<T> e) {
			//обработка сообщения об добавлении позиции
			if (e.Value != null) {
				hasAddedPosition = true;
			}
		}

		public void SendStatistics() {
			// Each flag yields at most one event per call, however many positions were added or
			// edited.
			if (hasAddedPosition) {
				Statistics.Event(category, action, new {operation = "Insert"});
			}
			if (hasEditedPosition) {
				Statistics.Event(category, action, new {operation = "Update"});
			}
		}
	}
}
