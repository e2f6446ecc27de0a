using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Forms.Закупки.Shared
{
    /// <summary>
    /// Fills medical device fields from a KTRU entry or an OKPD2 code.
    /// </summary>
    public interface IМедИзделиеDataSourceFiller
    {
        void UpdateМедИзделиеByKtru(КТРУ ktru);

        void UpdateМедИзделиеByOkpd2(string okpd2);

        /// <summary>
        /// Заполняем только, если поля не заполнены
        /// </summary>
        void FillМедИзделиеIfNotSet();
    }
}
