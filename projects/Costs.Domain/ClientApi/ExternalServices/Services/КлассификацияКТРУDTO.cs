/*
 * Holds one КТРУ classification (code, name and value) from an external service.
 * ToЭлементСправочника copies the three strings unchanged into a new КлассификацияКТРУ, which
 * КТРУDTO uses when it maps its Классификации.
 */
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class КлассификацияКТРУDTO
    {
        public string Значение { get; set; }

        public string Наименование { get; set; }

        public string Код { get; set; }

        public Costs.Decree.Dictionary.Interfaces.КлассификацияКТРУ ToЭлементСправочника() => new Costs.Decree.Dictionary.Interfaces.КлассификацияКТРУ()
        {
            Значение = this.Значение,
            Наименование = this.Наименование,
            Код = this.Код
        };
    }
}
