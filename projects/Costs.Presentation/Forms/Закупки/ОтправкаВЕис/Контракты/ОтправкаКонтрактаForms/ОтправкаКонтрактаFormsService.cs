/*
 * Shows the dialog that matches the contract send type and turns the user's answers into a form
 * result. Each case creates its view, loads the candidate files, and shows it modally. On cancel
 * it returns a result with only Cancel set; otherwise it returns the checked files. The two change
 * types also fill in change info read from the form.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты.ОтправкаКонтрактаForms {
    using System.Collections.Generic;
    using System.Linq;

    using Costs.Domain;
    using Costs.Domain.Контракты;
    using Costs.Presentation.Presenters.ОтправкаНаООС;
    using Costs.Presentation.View.ОтправкаНаООС;

    using Mirivex.Clr;

    using ОтправкаКонтрактаFormResult = Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракт.ОтправкаПредставителем.ОтправкаКонтрактаFormResult;

    public class ОтправкаКонтрактаFormsService {
        /// <summary>
        /// Returns null for any send type not handled below, so callers must check for null as well
        /// as for Cancel.
        /// </summary>
        public ОтправкаКонтрактаFormResult GetUserInput(Контракт контракт, КонтрактSendTypeEnum sendType, IEnumerable<ПрикрепленныйФайлВЗакупке> files) {
            switch (sendType) {
                case КонтрактSendTypeEnum.ОтправкаКонтракта:
                    var frm = new ОтправкаКонтрактаВЕисView();

                    frm.SetFiles(files);

                    // When the dialog is dismissed, Files and Info stay null and only Cancel is
                    // true.
                    if (!frm.ShowDialogView())
                        return new ОтправкаКонтрактаFormResult {
                            Cancel = true,
                        };

                    // A plain contract send carries no Info, only the selected files.
                    return new ОтправкаКонтрактаFormResult {
                        Files = frm.GetSelectedFiles(),
                    };

                case КонтрактSendTypeEnum.ОтправкаИсправленияСведенийКонтракта:
                    var frm2 = new ОтправкаИсправленияКонтрактаВЕисView();

                    frm2.SetFiles(files);

                    if (!frm2.ShowDialogView())
                        return new ОтправкаКонтрактаFormResult {
                            Cancel = true,
                        };

                    return new ОтправкаКонтрактаFormResult {
                        Files = frm2.GetSelectedFiles(),
                        Info = new ИнформацияОбИзмененииКонтракта {
                            ИсправлениеСведений = frm2.GetИсправлениеСведенийКонтракта()
                        }
                    };

                case КонтрактSendTypeEnum.ОтправкаИзмененийКонтракта:
                    var frm3 = new ОтправкаИзмененияКонтрактаВЕисView();

                    frm3.SetFiles(files);

                    // The contract is used only in this case. When it is null, the form opens
                    // without a prefilled last supplementary agreement and without the exists flag
                    // being set.
                    if (контракт != null) {
                        frm3.AssignLastДопСоглашение(контракт.ДопСоглашения,
                            контракт.НомерДоговора,
                            контракт.ДатаЗаключения);

                        // True when the contract has at least one supplementary agreement. For
                        // example, an empty ДопСоглашения collection gives false.
                        frm3.ДопСоглашениеExists = контракт.ДопСоглашения.Any();
                    }

                    if (!frm3.ShowDialogView())
                        return new ОтправкаКонтрактаFormResult {
                            Cancel = true,
                        };

                    return new ОтправкаКонтрактаFormResult {
                        Files = frm3.GetSelectedFiles(),
                        Info = new ИнформацияОбИзмененииКонтракта {
                            ИзменениеУсловий = frm3.GetИзменениеУсловий()
                        }
                    };

                default:
                    return null;
            }
        }
    }
}
