/*
 * Runs the modal dialog for finding a limit drug price and returns the price the user picks.
 * RunDialog first seeds the view's columns and search fields from the selected calculation row.
 * The view then starts searches: once when it is shown, and again each time it raises
 * SearchArgsChanged. The presenter turns each set of criteria into ПоискПредельныхЦенЛекарствArgs
 * and runs the remote service call on a worker task under ProgressForm.Wait. The results are then
 * passed back to view.Fill.
 */
namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Costs.Domain.РасчетНМЦК.Лекарства;
    using System.Windows.Forms;
    using Costs.ClientApi.Interfaces;
    using Mirivex.Controls;
    using Mirivex.Presentation;
    using Mirivex.UICommon;

    /// <summary>
    /// Презентер диалога поиска предельной цены.
    /// </summary>
    public class ПоискПредельныхЦенЛекарствPresenter : BasePresenter, IПоискПредельныхЦенЛекарствPresenter
    {
        IПоискПредельныхЦенЛекарствView view;
        IПоискПредельныхЦенЛекарствRemoteService service;
        private decimal? Result { get; set; }

        /// <summary>
        /// Конструктор класса принимает представление и сервис удаленного вызова.
        /// </summary>
        /// <param name="id">Идентификатор презантора в реесте презанторов</param>
        /// <param name="view">Представление связанное с данным презантором</param>
        /// <param name="service">Сервис удаленного вызова</param>
        public ПоискПредельныхЦенЛекарствPresenter(PresenterId id, IПоискПредельныхЦенЛекарствView view, IПоискПредельныхЦенЛекарствRemoteService service) : base(id, view)
        {
            this.view = view;
            this.service = service;
            // The handlers are wired once in the constructor, so every showing of the view and
            // every criteria change starts a fresh search.
            view.SearchArgsChanged += View_SearchArgsChanged;
            view.Shown += View_Shown;
        }

        private async void View_Shown(object sender, EventArgs e)
        {
            await task_Search();
        }

        async Task task_Search()
        {
            var resultTask = Search(GetArgs(view.GetArgs()));
            // Because the await happens inside an async void UI event handler, Fill resumes on the
            // captured synchronization context rather than on the worker task.
            view.Fill(await resultTask);
        }

        private async void View_SearchArgsChanged(object sender, ПоискПредельныхЦенEventArgs ea)
        {
            var resultTask = Search(GetArgs(ea));
            view.Fill(await resultTask);
        }

        /// <summary>
        ///  Открывает форму поиска предельной цены.
        /// </summary>
        /// <param name="selectedRow">Выбранная строка расчета НМЦК номенклатуры.</param>
        /// <returns>Если пользователь выбрал позицию и нажал на кнопку "Выбрать" - возвращает предельную цену выбранного лекарственного препарата. В противном случае <see langword="null"/>.</returns>
        public ПредельнаяЦенаДляНМЦК RunDialog(СтрокаРасчетаНМЦКДляЛекарств selectedRow)
        {
            // A null row falls back to name-and-country columns, and GetArgs(selectedRow) on the
            // next line falls back to default search arguments.
            view.InitColumns(selectedRow?.ВидСледующейЦеныПовторногоРасчета ?? ВидПовторногоРасчетаНмцкПоСледующейЦене.НаименованиеИСтранаПроисхождения);
            view.FillArgs(GetArgs(selectedRow));
            // Only Cancel yields null; any other dialog result is treated as a confirmed
            // selection.
            if (view.ShowDialog() == DialogResult.Cancel)
                return null;
            return this.GetПредельнаяЦенаFromView();
        }

        private ПредельнаяЦенаДляНМЦК GetПредельнаяЦенаFromView()
        {
            // The returned price combines the selected result with the criteria currently in the
            // view, not the criteria the dialog opened with, and with the view's calculated
            // per-unit price.
            return view.GetSelectedElement().ПредельнаяЦенаДляНМЦК(GetArgs(view.GetArgs()), view.РассчитаннаяЦенаЗаЕдиницу);
        }

        /// <summary>
        /// Выполняет удаленный вызов поиска предельных цен.
        /// </summary>
        /// <param name="args">Аргументы поиска предельных цен</param>
        /// <returns>Найденные предельные цены.</returns>
        public async Task<IEnumerable<ПредельнаяЦенаЛекарства>> Search(ПоискПредельныхЦенЛекарствArgs args)
        {
            // Entries that are null, empty or whitespace do not count as barcodes. For example,
            // Barcodes ["  "] with InterchangeableBarcodes null gives false.
            bool hasBarcodes = HasBarcodes(args.Barcodes) || HasBarcodes(args.InterchangeableBarcodes);
            // Only the Grpoz source with no usable barcode goes to the name search. Any other
            // source, or any real barcode in either list, goes to SearchByCode.
            if (args.PriceSource == ИсточникПредельнойЦены.Grpoz && !hasBarcodes)
            {
                // The service call is started on a new task so that the awaiting UI handler is not
                // blocked while ProgressForm.Wait runs.
                return await new TaskFactory().StartNew(() =>
                {
                    var newargs = GetNewArgsSearch(args);
                    return ProgressForm.Wait(() =>
                    {
                        return service.Search(newargs);
                    }, null);
                });
            }
            return await new TaskFactory().StartNew(() =>
            {
                var newargs = GetNewArgsSearchByCode(args);
                return ProgressForm.Wait(() =>
                {
                    return service.SearchByCode(newargs);
                }, null);
            });
        }

        private bool HasBarcodes(IEnumerable<string> barcodes)
        {
            if (barcodes == null)
                return false;
            return barcodes.Any(x => !string.IsNullOrWhiteSpace(x));
        }

        /// <summary>
        /// Only the name fields, the certificate number and the source are copied onto fresh
        /// defaults. SMNN codes and barcodes in ea are not forwarded to the name search.
        /// </summary>
        private ПоискПредельныхЦенЛекарствArgs GetNewArgsSearch(ПоискПредельныхЦенЛекарствArgs ea)  
        {
            var args = ПоискПредельныхЦенЛекарствArgs.Default();
            args.MNN = ea.MNN;
            args.TN = ea.TN;
            args.Dosage = ea.Dosage;
            args.DrugForm = ea.DrugForm;
            args.CertificateNumber = ea.CertificateNumber;
            args.PriceSource = ea.PriceSource;
            return args;
        }
        /// <summary>
        /// The by-code arguments carry the source, the SMNN codes and the barcodes, but not the
        /// name, dosage, form or certificate number.
        /// </summary>
        private ПоискПредельныхЦенЛекарствArgs GetNewArgsSearchByCode(ПоискПредельныхЦенЛекарствArgs ea)
        {
            var args = ПоискПредельныхЦенЛекарствArgs.Default();
            if (ea.MNN != null)
            {
                args.SmnnCodes = new List<string> { ea.SmnnCode };
            }
            // Interchangeable drugs are requested on every search by code.
            args.UseInterchangeable = true;

            args.PriceSource = ea.PriceSource;
            args.InterchangeableSmnnCodes = ea.InterchangeableSmnnCodes;
            args.Barcodes = ea.Barcodes;
            args.InterchangeableBarcodes = ea.InterchangeableBarcodes;

            return args;
        }
        /// <summary>
        /// There are three cases. A null row gives the default arguments. A row whose limit price
        /// kept its ПараметрыПриПоиске reuses those stored arguments unchanged. Any other row gets
        /// arguments built from its drug data.
        /// </summary>
        private ПоискПредельныхЦенЛекарствArgs GetArgs(СтрокаРасчетаНМЦКДляЛекарств selectedRow)
        {
            if (selectedRow == null)
                return ПоискПредельныхЦенЛекарствArgs.Default();
            if (selectedRow.ПредельнаяЦена?.ПараметрыПриПоиске != null)
                return selectedRow.ПредельнаяЦена.ПараметрыПриПоиске;
            // Dosage stays empty unless the value is positive. It is formatted with up to five
            // decimals, no trailing zeros, and the current culture's separator, so 2.50 becomes
            // "2.5" or "2,5".
            string dosage = "";
            if (selectedRow.ЛекарственныйПрепарат?.ЗначениеДозировки > 0)
                dosage = selectedRow.ЛекарственныйПрепарат?.ЗначениеДозировки.ToString("0.#####", System.Globalization.CultureInfo.CurrentCulture);
            // Going through the event-args overload keeps a single field mapping. The source is
            // fixed to Grpoz here, and there is no selected item.
            return GetArgs(new ПоискПредельныхЦенEventArgs(
                selectedRow.НаименованиеТРУ,
                selectedRow.ЛекарственныйПрепарат?.ТорговоеНаименование,
                dosage,
                selectedRow.ЛекарственныйПрепарат?.ЛекарственнаяФорма,
                selectedRow.ЛекарственныйПрепарат?.НомерРегУдостоверения,
                null,
                ИсточникПредельнойЦены.Grpoz,
                selectedRow.ЛекарственныйПрепарат?.ВзаимозаменяемыеЛекарстваСмннКоды,
                selectedRow.ЛекарственныйПрепарат?.КодМНН,
                selectedRow.ЛекарственныйПрепарат?.ШтрихкодAggregated,
                selectedRow.ЛекарственныйПрепарат?.ВзаимозаменяемыеЛекарстваШтрихкоды));
        }

        /// <summary>
        /// Every field except SelectedItem is copied onto the default arguments, and null
        /// collections are passed through as null.
        /// </summary>
        private ПоискПредельныхЦенЛекарствArgs GetArgs(ПоискПредельныхЦенEventArgs ea)
        {
            var args = ПоискПредельныхЦенЛекарствArgs.Default();
            args.MNN = ea.Mnn;
            args.TN = ea.Tn;
            args.Dosage = ea.Dosage;
            args.DrugForm = ea.DrugForm;
            args.CertificateNumber = ea.CertificateNumber;
            args.PriceSource = ea.ИсточникПредельнойЦены;
            args.InterchangeableSmnnCodes = ea.InterchangeableSmnnCodes;
            args.SmnnCode = ea.SmnnCode;
            args.Barcodes = ea.Barcodes;
            args.InterchangeableBarcodes = ea.InterchangeableBarcodes;
            return args;
        }
    }
}
