/*
 * Applies the КТРУ-based medical-product rules directly to Спецификация objects rather than to
 * data sources. Fill walks the specifications of the purchase's explicit planning record, then
 * those of its contract, and skips either set when it or its owner is null. Each specification
 * goes to FillNkmiAndMedProduct, which keeps values that are already complete. Otherwise it
 * recomputes МедИзделие and НКМИ from a КТРУ lookup.
 */
namespace Costs.Presentation.Forms.Закупки.Shared
{
    using Costs.ClientApi.Interfaces;
    using Costs.Decree;
    using Costs.Domain;
    using Costs.Domain.Контракты;
    using Costs.Domain.Закупки;
    using Costs.Domain.ReadonlyСправочники;
    using System.Linq;

    /// <summary>
    /// Помощник для заполнения полей "Классификатор кода" и "Классификационная группа медицинского изделия"
    /// для всех связанных спецификаций в закупке.
    /// </summary>
    public class МедИзделиеFiller
    {
        private IПоискКТРУService _поискКтруService;
        private IОкпд2Service _окпд2Service;

        public МедИзделиеFiller(IПоискКТРУService поискКтруService, IОкпд2Service окпд2Service)
        {
            _поискКтруService = поискКтруService;
            _окпд2Service = окпд2Service;
        }

        /// <summary>
        /// Заполняет поля для всех спецификаций в закупке.
        /// </summary>
        public void Fill(Закупка закупка)
        {
            // Спецификации из явного плана закупки
            if (закупка.ExplicitSpecifiedПланированиеЗакупки?.Спецификации != null)
            {
                foreach (var спецификация in закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации)
                {
                    FillNkmiAndMedProduct(спецификация);
                }
            }

            // Спецификации из контракта
            if (закупка.Контракт?.Спецификации != null)
            {
                foreach (var спецификация in закупка.Контракт.Спецификации)
                {
                    FillNkmiAndMedProduct(спецификация);
                }
            }
        }

        /// <summary>
        /// Changes the specification in place. It exits early if the flag is НеМедИзделие, or
        /// МедИзделие with a non-empty НКМИ; only the КТРУ branch calls the lookup service.
        /// </summary>
        public void FillNkmiAndMedProduct(Спецификация спецификация)
        {
            if (спецификация.МедИзделие == МедИзделиеEnum.НеМедИзделие ||
                (спецификация.МедИзделие == МедИзделиеEnum.МедИзделие && !string.IsNullOrEmpty(спецификация.НКМИ)))
            {
                return;
            }

            switch (спецификация.КлассификаторКода)
            {
                // Unlike МедИзделиеDataSourceFiller, this class changes nothing for ОКПД2, so such
                // a specification keeps its current МедИзделие value and НКМИ.
                case КлассификаторКода.ОКПД2:
                    break;

                case КлассификаторКода.КТРУ:
                    // A code that fails the КТРУ format check is marked НеМедИзделие without
                    // calling the service, and its НКМИ is left untouched.
                    if (Okpd2Helper.IsKtru(спецификация.КТРУ))
                    {
                        var lookup = _поискКтруService.LookupКтруWoChars(спецификация.КТРУ);
                        UpdateМедИзделиеByKtru(спецификация, lookup);
                    }
                    else
                    {
                        спецификация.МедИзделие = МедИзделиеEnum.НеМедИзделие;
                    }

                    break;

                default:
                    спецификация.МедИзделие = МедИзделиеEnum.НеМедИзделие;
                    break;
            }
        }

        private void UpdateМедИзделиеByKtru(Спецификация спецификация, КТРУ ktru)
        {
            // No record found: the flag becomes НеМедИзделие and the НКМИ code is cleared.
            if (ktru == null)
            {
                спецификация.МедИзделие = МедИзделиеEnum.НеМедИзделие;
                спецификация.НКМИ = null;

                return;
            }

            // Both conditions are needed: the record code must equal the specification's КТРУ, and
            // at least one classification must be НКМИ. The НКМИ code below is written whether or
            // not the codes match.
            спецификация.МедИзделие = (ktru.Код == спецификация.КТРУ && ktru.Классификации.Any(x => x.IsНКМИ()))
                ? МедИзделиеEnum.МедИзделие
                : МедИзделиеEnum.НеМедИзделие;

            спецификация.НКМИ = ktru.Классификации.FirstOrDefault(x => x.IsНКМИ())?.Код;
        }
    }
}
