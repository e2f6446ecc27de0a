/*
 * Edits the change information of one plan-schedule position pair in a modal view. The view is set
 * up with the pair's own and EIS positions, the mapper fills the controls from the pair, and OK
 * validates the input before the mapper writes it back into the pair.
 */
using System;
using Costs.Controls;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Mirivex.Domain;
using Mirivex.Presentation.Mapping;

 

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
	public class ПозицияПланаГрафикаЗакупокPairEditor : IПозицияПланаГрафикаЗакупокPairEditor
	{
		readonly Func<IПозицияПланаГрафикаЗакупокPairEditView> viewProvider;

		readonly Func<IПозицияПланаГрафикаЗакупокPairMappingView, IUIMapper> uiMapperProvider;

        readonly IMessageView messageView;

		public ПозицияПланаГрафикаЗакупокPairEditor(
										Func<IПозицияПланаГрафикаЗакупокPairEditView> viewProvider,
										Func<IПозицияПланаГрафикаЗакупокPairMappingView, IUIMapper> uiMapperProvider,
			                            IMessageView messageView)
		{
			this.viewProvider = viewProvider;
			this.uiMapperProvider = uiMapperProvider;
            this.messageView = messageView;
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK; that is also the only path on which
		/// the pair is changed.
		/// </summary>
		public bool Edit([NotNull] ПозицияПланаГрафикаЗакупокPair pair)
		{
			if (pair == null)
			{
				throw new ArgumentNullException(nameof(pair));
			}

			using (var view = viewProvider())
			{
				var uiMapper = uiMapperProvider(view);

				view.CancelClick += (s, a) => view.Exit(System.Windows.Forms.DialogResult.Cancel);

				view.OKClick += (s, a) =>
				{
					if (!uiMapper.IsDataSourceValid)
					{
						uiMapper.ShowUserValidationResult();
						return;
					}

					// An existing position included in the changes needs both a reason and a type.
					// Each missing value shows a message and keeps the dialog open. New positions
					// skip this check.
					if (!pair.НоваяПозиция && view.ВключитьВИзменения.Value)
                    {
                        if (!view.ПричинаИзменений.Value.HasValue)
                        {
                            messageView.Info("Укажите причину изменения");
                            return;
                        }
                        if (!view.ТипИзменения.Value.HasValue)
                        {
                            messageView.Info("Укажите тип изменения");
                            return;
                        }
                    }

					uiMapper.FillObject(pair);

					view.Exit(System.Windows.Forms.DialogResult.OK);
				};

				// Handlers are attached before the view is set up and filled, and the view is set
				// up with both positions before the mapper fills it.
				view.Setup(pair.ПозицияЭЭ, pair.ПозицияЕИС);

				uiMapper.FillDataSource(pair);

				return view.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			}
		}
	}
}
