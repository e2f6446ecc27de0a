/*
 * Builds one payment row for each payment document on each purchase's contract. Each row carries
 * the latest successfully processed upload of the execution record that contains that document.
 * The rows are produced lazily through yield, so the upload history is filtered again for every
 * payment document on each enumeration.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Clr;
using Mirivex.Domain;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Presenters.Аналитика
{
    public class ФактОплатыDTOExtractor
    {
        public static IEnumerable<ФактОплатыDTO> Extract(IEnumerable<Закупка> закупки, IEnumerable<Costs.Domain.ИнтеграцияООС.UploadTask> историяВыгрузок)
        {
            foreach (var закупка in закупки)
            {
                var документыОбОплате = закупка.Контракт.With(x => x.GetДокументыОбОплате()) ??
                                        Enumerable.Empty<ДокументОбОплате>();
                var информацияОбИсполнениях = закупка.Контракт?.ИнформацияОбИсполнении.WithEnumerable();

                foreach (var документОбОплате in документыОбОплате)
                {
                    // Uses the first execution record that lists this payment document; if no
                    // record lists it, the id is null and the row gets no upload.
                    var оплаты = FindUploadTask(историяВыгрузок, ТипЗагрузки.ИсполненииКонтракта, информацияОбИсполнениях.FirstOrDefault(i => i.ДокументыОбОплате.WithEnumerable().Contains(документОбОплате))?.Id);
                    yield return new ФактОплатыDTO { Оплата = документОбОплате, Закупка = закупка, ПоследняяВыгрузкаИсполнения = оплаты };
                }
            }
        }

        /// <summary>
        /// Returns null for a null id. Otherwise it returns the newest task by Created among those
        /// that are server-processed, have no error, and match the entity id and load type.
        /// </summary>
        private static UploadTask FindUploadTask(IEnumerable<UploadTask> историяВыгрузок, ТипЗагрузки типЗагрузки, int? id)
        {
            if (!id.HasValue)
                return null;

            return историяВыгрузок.Where(x => x.UploadState == UploadTaskState.ServerProcessed && x.LastError == UploadTaskLastError.NoErrors)
                .Where(x => x.IdСущности == id && x.ТипЗагрузки == типЗагрузки)
                .OrderByDescending(x => x.Created)
                .FirstOrDefault();
        }
    }
}
