/*
 * Shows the feedback dialog built by the supplied factory and switches its follow-up question as
 * the rating changes. Once the dialog closes, it sends one statistics event whose JSON holds the
 * rating, the typed text and whether the dialog ended with OK. The view is disposed when Run ends.
 */
using System;
using System.Windows.Forms;
using Costs.Statistic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mirivex.UICommon;

namespace Costs.Presentation.ОценкаЭЭ
{
	public class ОценкаЭЭSender
	{
		private readonly Func<IОценкаЭЭView> viewProvider;

		public ОценкаЭЭSender(Func<IОценкаЭЭView> viewProvider)
		{
			this.viewProvider = viewProvider;
		}

		public void Run()
		{
			using (IОценкаЭЭView view = viewProvider())
			{
				// Subscribed before ShowDialog so that clicks during the modal loop already switch
				// the question area.
				view.Оценка.ValueChanged += (sender, args) =>
				{
					// Выбор оценки при нажатии. Показывается/скрывается вопрос и поле для комментария
					int? оценка = args.ValueState.Value;
					if (оценка == null)
					{
						view.HideQuestion();
						return;
					}
					view.ShowQuestion();
					view.SetQuestionText(GetQuestionText(оценка.Value));
				};
				bool sendPressed = view.ShowDialog() == DialogResult.OK;
				// Stats are sent even if the dialog is closed without OK; SendPressed is then
				// false.
				SendStats(GetОценкаFromViewAsJSON(view, sendPressed));
			}
		}

		private string GetQuestionText(int оценка)
		{
			string вопрос;
			// Ratings of 2 or lower get the dislike question; any higher rating gets the general
			// one.
			if (оценка <= 2)
			{
				вопрос = "Что вам больше всего не нравится в Эконом-Эксперте?";
			}
			else
			{
				вопрос = "Мы будем благодарны за любой комментарий, вопрос или предложение по доработке программы.";
			}
			return "Спасибо за оценку!" + Environment.NewLine + вопрос;
		}

		private JObject GetОценкаFromViewAsJSON(IОценкаЭЭView view, bool sendPressed)
		{
			dynamic json = new JObject();
			json.Rating = view.Оценка.Value;
			json.Text = view.Предложение.Value;
			json.SendPressed = sendPressed;
			return json;
		}

		private void SendStats(JObject json)
		{
			Statistics.Event("CSAT", "First run", json.ToString(Formatting.None));
		}
	}
}
