/*
 * Decides whether to show the loyalty survey for one customer and, if so, shows it and reports the
 * answer. Run logs a statistics event and stops when there is no customer or the customer has no
 * ИНН. It then checks the module setting and a scheduler built from the license and the work-place
 * service. Once the dialog closes, the answer is mailed as text and sent as a JSON statistics
 * event, and the survey settings record either a completed survey or a refusal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Infrastructure.Настройки;
using Costs.Licensing;
using Costs.Presentation.Properties;
using Costs.Statistic;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Domain;
using Costs.ClientApi.ServerInteraction.Services;

namespace Costs.Presentation.ОценкаЛояльности
{
	public class ОценкаЛояльностиSender
	{
		private readonly Func<IОценкаЛояльностиView> viewProvider;
		private readonly IUtilityService             utilityService;
		private readonly НастройкиОценкиЛояльности  настройки;
		private readonly IModuleSettings             moduleSettings;
		private readonly IWorkingPlaceRemoteService  workingPlaceService;
		private readonly IЗаказчикService            заказчикService;

		public ОценкаЛояльностиSender(Func<IОценкаЛояльностиView> viewProvider, IЗаказчикService заказчикService, IUtilityService utilityService, НастройкиОценкиЛояльности настройки, IModuleSettings moduleSettings, IWorkingPlaceRemoteService workingPlaceService)
		{
			this.viewProvider       = viewProvider;
			this.utilityService     = utilityService;
			this.заказчикService    = заказчикService;
			this.настройки          = настройки;
			this.moduleSettings     = moduleSettings;
			this.workingPlaceService = workingPlaceService;
		}


		public void Run()
		{
			// Only the customer with the lowest Id is surveyed; FirstOrDefault gives null when
			// there are no customers.
			var заказчик = заказчикService.GetAll().OrderBy(x => x.Id).FirstOrDefault();

			if (заказчик == null)
			{
				SendInfoAboutЗаказчикНет();
				return;
			}

			if (заказчик.ИНН.IsNullOrEmpty())
			{
				SendInfoAboutУЗаказчикаНетИНН();
				return;
			}

			if (!moduleSettings.МожноПоказыватьФормуЛояльности)
				return;

			if (!НужноПоказатьФормуОценки(заказчик.ИНН))
				return;

			var анкета = new Анкета(заказчик);
			using (var view = viewProvider.Invoke())
			{
				// While the dialog is open, clearing the score hides the follow-up question, and
				// picking a score shows it with text chosen by GetQuestionText.
				view.Оценка.ValueChanged += (sender, args) =>
											{
												var оценка = args.ValueState.Value;
												if (!оценка.HasValue)
												{
													view.HideQuestion();
													return;
												}

												view.ShowQuestion();
												view.SetQuestionText(GetQuestionText(оценка.Value));
											};
				// The handler only reacts to changes, so the question starts hidden until a score
				// is picked.
				view.HideQuestion();

				var действие = view.ShowDialog();

				// Values are read before the using block disposes the view. Only an OK result
				// counts as send pressed, but the score and reason are kept whatever the result.
				анкета.SetFormInfo(view.Оценка.Value, view.Почему.Value, действие == DialogResult.OK);
			}

			// Sending and the settings update run under a wait form; a non-null score counts as a
			// completed survey even if the dialog was not closed with OK.
			ProgressForm.Wait(() =>
							  {
								  SendEmail(анкета.ToString());
								  SendStats(анкета.ToJson());
								  UpdateНастройки(анкета.Оценка != null);
							  }, "Отправка информации...",null);
		}

		private void SendInfoAboutЗаказчикНет()
		{
			Statistics.Event("Info", "Заказчика нет", "Заказчика нет, при оценке лояльности.");
		}

		private void SendInfoAboutУЗаказчикаНетИНН()
		{
			Statistics.Event("Info", "Не указан ИНН", "У заказчика не указан ИНН.");
		}

		/// <summary>
		/// Scores up to 6 ask what the user dislikes, 7 and 8 ask how to improve, and 9 or more ask
		/// what they like; for example, 7 fails the first test and passes the second.
		/// </summary>
		private string GetQuestionText(int оценка)
		{
			string текст;

			if (оценка <= 6)
				текст = "Что Вам больше всего не нравится в Эконом-Эксперте?";
			else if (оценка <= 8)
				текст = "Как мы можем сделать Эконом-Эксперт лучше для Вас?";
			else
				текст = "Что Вам больше всего нравится в Эконом-Эксперте?";

			return "Спасибо за оценку!" + Environment.NewLine + текст;
		}

		/// <summary>
		/// A completed survey resets the refusal count and stamps the survey date; a refusal goes
		/// through the counter below.
		/// </summary>
		private void UpdateНастройки(bool анкетаЗаполнена)
		{
			if (анкетаЗаполнена)
			{
				настройки.ОтказовОтЗаполненияОценкиЛояльности = 0;
				настройки.ДатаПоследнейОценкиЛояльности = DateTime.Now;
				return;
			}
			
			// With a stored count of 1 this gives 2, which hits the limit, so the count resets and
			// the survey date is stamped as if completed. From 0 it gives 1, which is stored along
			// with the refusal date.
			var отказы = настройки.ОтказовОтЗаполненияОценкиЛояльности + 1;
			if (отказы >= 2)
			{
				настройки.ОтказовОтЗаполненияОценкиЛояльности = 0;
				настройки.ДатаПоследнейОценкиЛояльности = DateTime.Now;    
				return;
			}
			
			настройки.ОтказовОтЗаполненияОценкиЛояльности = отказы;
			настройки.ДатаПоследнегоОтказаОтЗаполненияОценкиЛояльности = DateTime.Now;
		}

		/// <summary>
		/// The license comes from the utility service, and the scheduler decides from the ИНН, the
		/// saved settings, the license and the work-place service.
		/// </summary>
		private bool НужноПоказатьФормуОценки(string инн)
		{
			var license = utilityService.GetLicenseInfo().License;

			return new ОценкаЛояльностиScheduler(инн, настройки, license, workingPlaceService).НужноПоказыватьФорму();
		}

		private void SendEmail(string messageBody)
		{
			new ОценкаЛояльностиMailer("Эконом-Эксперт", "Оценка лояльности", messageBody, "support@vendor.example").TrySendEmail();
		}

		private void SendStats(JObject json)
		{
			Statistics.Event("Info", "Оценка лояльности", json.ToString(Newtonsoft.Json.Formatting.None));
		}
	}
}
