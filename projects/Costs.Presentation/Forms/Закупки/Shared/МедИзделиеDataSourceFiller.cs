/*
 * Sets a medical-product flag (МедИзделиеEnum) in a bound data source, using either a КТРУ lookup
 * or the ОКПД2 service; on the КТРУ path it also writes the first НКМИ classification code into a
 * second data source. All state lives in the injected data sources, and the class only reads and
 * writes their Value. FillМедИзделиеIfNotSet first checks whether the current values can stay as
 * they are. If not, it reads _классификаторКода to choose the ОКПД2 or КТРУ path, which ends in
 * UpdateМедИзделиеByOkpd2 or UpdateМедИзделиеByKtru.
 */
namespace Costs.Presentation.Forms.Закупки.Shared
{
    using Costs.ClientApi.Interfaces;
    using Costs.Decree;
    using Costs.Domain;
    using Costs.Domain.Контракты;
    using Costs.Domain.ReadonlyСправочники;
    using Mirivex.UICommon;
    using System.Linq;

    /// <summary>
    /// Реализация <see cref="IМедИзделиеDataSourceFiller"/>.
    /// Используется для автоматического управления полями "Классификатор кода" и "Классификационная группа медицинского изделия".
    /// </summary>
    public class МедИзделиеDataSourceFiller : IМедИзделиеDataSourceFiller
    {
        private readonly IПоискКТРУService _поискКтруService;
        private readonly IОкпд2Service _окпд2Service;
        private readonly IDataSource<string> _ктру;
        private readonly IDataSource<string> _окпд2;
        private readonly IDataSource<МедИзделиеEnum> _медИзделие;
        /// <summary>
        /// Receives the НКМИ code on the КТРУ paths; the constructor parameter for it defaults to
        /// null.
        /// </summary>
        private readonly IDataSource<string> _нкми;
        private readonly IDataSource<КлассификаторКода> _классификаторКода;

        /// <summary>
        /// Конструктор для <see cref="МедИзделиеDataSourceFiller"/>.
        /// </summary>
        public МедИзделиеDataSourceFiller(IПоискКТРУService поискКтруService, IОкпд2Service окпд2Service, IDataSource<string> ктру, 
            IDataSource<string> окпд2, IDataSource<МедИзделиеEnum> медИзделие, IDataSource<КлассификаторКода> классификаторКода, IDataSource<string> нкми = null)
        {
            _поискКтруService = поискКтруService;
            _окпд2Service = окпд2Service;
            _ктру = ктру;
            _окпд2 = окпд2;
            _медИзделие = медИзделие;
            _классификаторКода = классификаторКода;
            _нкми = нкми;
        }

        /// <summary>
        /// Изменяет явно <see cref="_медИзделие"/> в зависимости от <see cref="КТРУ"/>.
        /// </summary>
        public void UpdateМедИзделиеByKtru(КТРУ ktru)
        {
            // A missing КТРУ record resets both fields: the flag becomes НеМедИзделие and the НКМИ
            // code is cleared.
            if (ktru == null)
            {
                _медИзделие.Value = МедИзделиеEnum.НеМедИзделие;
                _нкми.Value = null;

                return;
            }

            // The result is МедИзделие only if the record's code equals the current _ктру value
            // and at least one classification is НКМИ. Example: _ктру "A" and ktru.Код "A" with
            // one НКМИ classification gives МедИзделие; ktru.Код "B" gives НеМедИзделие.
            _медИзделие.Value = ktru.Код == _ктру.Value && ktru.Классификации.Any(x => x.IsНКМИ()) ? МедИзделиеEnum.МедИзделие : МедИзделиеEnum.НеМедИзделие;
            // The НКМИ code comes from the first НКМИ classification even when the code match
            // above fails, so _нкми can hold a code while the flag is НеМедИзделие.
            _нкми.Value = ktru.Классификации.FirstOrDefault(x => x.IsНКМИ())?.Код;
        }

        /// <summary>
        /// Изменяет явно <see cref="_медИзделие"/> в зависимости от <see cref="ОКПД2"/>.
        /// </summary>
        public void UpdateМедИзделиеByOkpd2(string okpd2)
        {
            if (okpd2 == null)
            {
                _медИзделие.Value = МедИзделиеEnum.НеМедИзделие;

                return;
            }

            // The service maps the code to a classification, and ToМедИзделиеEnum turns it into
            // the flag.
            var клаcсIFMedIzd = _окпд2Service.GetКлассификацияМедИзделия(okpd2);

            _медИзделие.Value = клаcсIFMedIzd.ToМедИзделиеEnum();
        }


        /// <summary>
        /// Заполняет <see cref="_медИзделие"/>, если её не заполнять не позволяют проверки.
        /// </summary>
        public void FillМедИзделиеIfNotSet()
        {
            // Early exits: under КТРУ, a НеМедИзделие value, or МедИзделие with a non-empty НКМИ,
            // is kept; under ОКПД2 only МедИзделие is kept. Every other combination falls through
            // and is recomputed.
            if (_классификаторКода.Value == КлассификаторКода.КТРУ)
            {
                if (_медИзделие.Value == МедИзделиеEnum.НеМедИзделие
                    || _медИзделие.Value == МедИзделиеEnum.МедИзделие && !string.IsNullOrEmpty(_нкми.Value))
                {
                    return;
                }
            }
            else if (_классификаторКода.Value == КлассификаторКода.ОКПД2 && _медИзделие.Value == МедИзделиеEnum.МедИзделие)
            {
                return;
            }

            switch (_классификаторКода.Value)
            {
                case КлассификаторКода.ОКПД2:
                    // Only a value that passes the ОКПД2 format check reaches the service;
                    // anything else becomes НеМедИзделие.
                    if (Okpd2Helper.IsOkpd2(_окпд2.Value))
                    {
                        UpdateМедИзделиеByOkpd2(_окпд2.Value);
                    }
                    else
                    {
                        _медИзделие.Value = МедИзделиеEnum.НеМедИзделие;
                    }

                    break;

                case КлассификаторКода.КТРУ:
                    if (Okpd2Helper.IsKtru(_ктру.Value))
                    {
                        // A null lookup result is handled inside UpdateМедИзделиеByKtru, which
                        // then resets both fields.
                        var lookup = _поискКтруService.LookupКтруWoChars(_ктру.Value);
                        UpdateМедИзделиеByKtru(lookup);
                    }
                    else
                    {
                        _медИзделие.Value = МедИзделиеEnum.НеМедИзделие;
                    }

                    break;

                // An unset or other classifier value means not a medical product.
                default:
                    _медИзделие.Value = МедИзделиеEnum.НеМедИзделие;
                    break;
            }
        }
    }
}
