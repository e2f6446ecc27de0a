/*
 * Backs the dialog for sending a contract change to the EIS. It loads the latest supplementary
 * agreement into the form, keeps the document name in step with the chosen change reason, and
 * returns the filled change once OK passes validation. Shared state lives in the view and in the
 * UI mapper: AssignLastДопСоглашение writes into it through the mapper, and
 * GetИзменениеУсловийКонтракта reads it back through the same mapper. A reason's document name is
 * looked up through a code mapper and the embedded reference data on every change of reason.
 */
using System;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаИзмененияПредставителем
{
    internal class ОтправкаИзмененияКонтрактаВЕисPresenter
    {
        private IОтправкаИзмененияКонтрактаВЕисView view;
        private ОтправкаИзмененияКонтрактаВЕисUIMapper измененияUIMapper;

        public ОтправкаИзмененияКонтрактаВЕисPresenter(IОтправкаИзмененияКонтрактаВЕисView view)
        {
            this.view = view;
            // The mapper is created only after OkClicked is wired, but no event can fire inside
            // the constructor, so Validate always sees a mapper.
            view.OkClicked += OkClicked;
            измененияUIMapper = new ОтправкаИзмененияКонтрактаВЕисUIMapper(view);
            view.ViewShown += OnViewShown;
            view.ПричинаИзменения.ValueChanged += OnПричинаИзмененияValueChanged;
            // Marks the supplementary-agreement field as being in error when the "procurement
            // object changed" flag is set and no agreement exists. The marker is cleared when the
            // flag is cleared.
            view.ИзмененОбъектЗакупки.ValueChanged += (s, e) => view.SetДопError(e.ValueState.Value && !view.ДопСоглашениеExists);
        }

        private void OkClicked()
        {
            // A failed validation leaves the dialog open so the user can correct the input.
            if (!Validate()) { return; }
            view.CloseDialogView();
        }

        /// <summary>
        /// The mapper's own checks run first. The agreement check then rejects silently, relying on
        /// the marker set by the ИзмененОбъектЗакупки handler to show the user why.
        /// </summary>
        private bool Validate()
        {
            if (!измененияUIMapper.IsDataSourceValid)
            {
                измененияUIMapper.ShowUserValidationResult();
                return false;
            }

            if (!view.ДопСоглашениеExists && view.ИзмененОбъектЗакупки.Value)
            {
                return false;
            }

            return true;
        }

        private void OnViewShown(object sender, EventArgs e)
        {
            // Fills the document name once on display, so a reason preselected before the dialog
            // opened is reflected too.
            ОтобразитьНаименованиеДокументаОбИзмененииКонтракта();
        }

        private void OnПричинаИзмененияValueChanged(object sender, ValueEventArgs<ПричинаИзмененияУсловийКонтракта> e)
        {
            ОтобразитьНаименованиеДокументаОбИзмененииКонтракта();
        }

        private void ОтобразитьНаименованиеДокументаОбИзмененииКонтракта()
        {
            var причинаИзменения = view.ПричинаИзменения.Value;
            view.НаименованиеДокументаОбИзмененииКонтракта.Value = ПричинаToДокумент(причинаИзменения);
        }

        /// <summary>
        /// Returns an empty string when the reason has no code in the mapper, when no basis with
        /// that code exists, or when the basis has no documents. Otherwise it returns the
        /// description of the basis's first document.
        /// </summary>
        private string ПричинаToДокумент(ПричинаИзмененияУсловийКонтракта причинаИзмененияУсловийКонтракта)
        {
            string result = "";
            if (КодПричиныИзмененияКонтрактаMapper.Contains(причинаИзмененияУсловийКонтракта))
            {
                string кодPrichini = КодПричиныИзмененияКонтрактаMapper.Get(причинаИзмененияУсловийКонтракта);
                IОснованиеИзмененияКонтракта основаниеИзменения =
                FindОснованиеИзмененияКонтракта(кодPrichini);
                if (основаниеИзменения != null
                && основаниеИзменения.Документы.Any())
                {
                    result = основаниеИзменения.Документы.First().Описание;
                }
            }
            return result;
        }

        private IОснованиеИзмененияКонтракта FindОснованиеИзмененияКонтракта(string кодОснования)
        {
            // The embedded data is read again on every call. Sorting current entries first means a
            // current basis wins over an outdated one with the same code, and the stable OrderBy
            // keeps the source order among equals. Returns null when no entry has the code.
            return new EmbeddedDataReader()
            .ReadОснованиеИзмененияКонтракта()
            .Where(x => x.Код == кодОснования)
            .OrderBy(x => x.Актуален ? 0 : 1)
            .FirstOrDefault();
        }

        /// <summary>
        /// Builds a new object from the current form values, so it reflects whatever the user left
        /// in the dialog.
        /// </summary>
        public ИзменениеУсловийКонтракта GetИзменениеУсловийКонтракта()
        {
            ИзменениеУсловийКонтракта изменениеУсловийКонтракта = new ИзменениеУсловийКонтракта();
            измененияUIMapper.FillObject(изменениеУсловийКонтракта);
            return изменениеУсловийКонтракта;
        }

        public void AssignLastДопСоглашение(IEnumerable<ДопСоглашение> допСоглашениеs, string номерДоговора, DateTime датаЗаключенияКонтракта)
        {
            // With no agreements, the data source is left unchanged.
            if(допСоглашениеs == null || !допСоглашениеs.Any())
            {
                return;
            }
            // The agreement with the latest conclusion date is the one used.
            ДопСоглашение lastДопСоглашение = допСоглашениеs.MaxBy(x => x.ДатаЗаключения);
            var измененияУсловийКонтракта = new ИзменениеУсловийКонтракта
            {
                ДатаДокумента = lastДопСоглашение.ДатаЗаключения,
                ВерсияИзмененияКонтракта = 1,
            };
            if (lastДопСоглашение.ПричинаИзмененияКонтракта.HasValue)
            {
                измененияУсловийКонтракта.ПричинаИзмененияУсловий = lastДопСоглашение.ПричинаИзмененияКонтракта.Value;
                // Requisites are generated only when the reason's document is described as a
                // supplementary agreement. For agreement number 5 under contract 12, the text
                // reads "Дополнительное соглашение № 5 от <short date> к контракту № 12 от <short
                // date>", with dates in the current culture's short format.
                if (ПричинаToДокумент(lastДопСоглашение.ПричинаИзмененияКонтракта.Value) == "Дополнительное соглашение к контракту")
                {
                    измененияУсловийКонтракта.РеквизитыДокументаОбИзмененииКонтракта =
                        string.Format("Дополнительное соглашение № {0} от {1:d}", lastДопСоглашение.Номер, lastДопСоглашение.ДатаЗаключения) +
                        string.Format(" к контракту № {0} от {1:d}", номерДоговора, датаЗаключенияКонтракта);
                }
            }
            // Pushes the prepared values into the view through the mapper, replacing the form's
            // current change data.
            измененияUIMapper.FillDataSource(измененияУсловийКонтракта);
        }
    }
}
