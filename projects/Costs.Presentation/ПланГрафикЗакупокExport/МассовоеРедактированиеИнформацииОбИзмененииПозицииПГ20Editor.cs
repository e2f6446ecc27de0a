/*
 * Lets the user change the change information of many plan-schedule position pairs in one dialog.
 * The params class holds three Assign flags, the values to apply and the selected pairs. The
 * mapper binds each of those properties to a control of the view. The editor opens the view
 * modally, fills it from the params, and after OK copies the values back and applies them to every
 * selected pair. Fields whose flag is unchecked keep each pair's own value.
 */
using System;
using System.Collections.Generic;
using Costs.Controls;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using ПричинаВнесенияИзменений = Costs.Domain.ПГ20.ПричинаВнесенияИзменений;
using JetBrains.Annotations;
using Mirivex.Presentation.Mapping;


namespace Costs.Presentation.ПланГрафикЗакупокExport
{
	public class МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Params
	{
		// Данные-назначения
		public bool AssignВключитьВИзменения { get; set; }

		public bool AssignПричинаИзменения { get; set; }

		public bool AssignКомментарий { get; set; }

		// Данные-выбор
		public bool ВключитьВИзменения { get; set; }

		public ПричинаВнесенияИзменений? ПричинаИзменения { get; set; }

		public ТипИзмененияПпг? ТипИзменения { get; set; }

		public string Комментарий { get; set; }

		public IList<ПозицияПланаГрафикаЗакупокPair> ВыбранныеПозиции { get; set; }

		/// <summary>
		/// Only flagged fields are overwritten. For example, with only AssignКомментарий set, a
		/// pair keeps its inclusion flag, reason and type, and gets the shared comment.
		/// </summary>
		public void AssignToPair(ПозицияПланаГрафикаЗакупокPair pair)
		{
			if (AssignВключитьВИзменения)
			{
				pair.ВключитьВИзменения = this.ВключитьВИзменения;
			}

			if (AssignПричинаИзменения)
			{
				// Reason and type share one flag, so ticking the reason also overwrites
				// ТипИзменения, even when the type is null.
				pair.ПричинаИзменений = this.ПричинаИзменения;
				pair.ТипИзменения = this.ТипИзменения;
			}

			if (AssignКомментарий)
			{
				pair.КомментарийКИзменению = this.Комментарий;
			}
		}
	}

	internal class МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsUIMapper : UIMapper<МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Params>
	{
		/// <summary>
		/// ВыбранныеПозиции is bound like the edited values, so the selection made in the dialog
		/// reaches the params through FillObject.
		/// </summary>
		public МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsUIMapper([NotNull] IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsMappingView view) : base(null)
		{
			Bind(x => x.AssignВключитьВИзменения, view.AssignВключитьВИзменения);
			Bind(x => x.AssignПричинаИзменения, view.AssignПричинаИзменения);
			Bind(x => x.AssignКомментарий, view.AssignКомментарий);
			Bind(x => x.ВключитьВИзменения, view.ВключитьВИзменения);
			Bind(x => x.ПричинаИзменения, view.ПричинаИзменения);
			Bind(x => x.ТипИзменения, view.ТипИзменения);
			Bind(x => x.Комментарий, view.Комментарий);
			Bind(x => x.ВыбранныеПозиции, view.ВыбранныеПозиции);
		}
	}

	internal class МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor : IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor
	{
		private readonly Func<IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView> viewProvider;

		private readonly Func<IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsMappingView, IUIMapper> uiMapperProvider;

		public МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor(
			Func<IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView> viewProvider,
			Func<IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsMappingView, IUIMapper> uiMapperProvider
			)
		{
			this.viewProvider = viewProvider;
			this.uiMapperProvider = uiMapperProvider;
		}

		/// <summary>
		/// Returns null when the dialog is not closed with OK. Otherwise it returns the selected
		/// pairs, changed in place, not copies. всеПозиции is only used to set up the view.
		/// </summary>
		public IList<ПозицияПланаГрафикаЗакупокPair> Edit([NotNull] МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Params @params,
			IList<ПозицияПланаГрафикаЗакупокPair> всеПозиции, int год, IMessageView msgView)
		{
			if (@params == null)
			{
				throw new System.ArgumentNullException(nameof (@params));
			}

			using (var view = viewProvider())
			{
				view.Setup(всеПозиции);

				var uiMapper = uiMapperProvider(view);

				// Both handlers are attached before FillDataSource, so any notification raised by
				// the initial fill already updates the OK button.
				uiMapper.DataSourceValueChanged += (s, a) => UpdateActions(view, uiMapper);

				uiMapper.DataSourceValueSet += (s, a) => UpdateActions(view, uiMapper);

				uiMapper.FillDataSource(@params);

				view.CancelClick += (s, a) => view.Exit(System.Windows.Forms.DialogResult.Cancel);

				view.OKClick += (s, a) =>
				{
					// Invalid input keeps the dialog open and shows the validation messages
					// instead of closing.
					if (!uiMapper.IsDataSourceValid)
					{
						uiMapper.ShowUserValidationResult();
						return;
					}

					uiMapper.FillObject(@params);

					view.Exit(System.Windows.Forms.DialogResult.OK);
				};

				if (view.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				{
					return null;
				}

				// The values are read again after the dialog returns OK, and the same params
				// instance is then applied to each selected pair.
				uiMapper.FillObject(@params);

				foreach (var pair in @params.ВыбранныеПозиции)
				{
					@params.AssignToPair(pair);
				}

				return @params.ВыбранныеПозиции;
			}
		}

		/// <summary>
		/// OK is enabled only when the data is valid and at least one Assign flag is checked. With
		/// none checked, AssignToPair would change nothing.
		/// </summary>
		private void UpdateActions(IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView view, IUIMapper uiMapper)
		{
			view.SetOKButtonEnabled(
				uiMapper.IsDataSourceValid && (
					view.AssignВключитьВИзменения.Value
					|| view.AssignПричинаИзменения.Value
					|| view.AssignКомментарий.Value
				));
		}
	}
}
