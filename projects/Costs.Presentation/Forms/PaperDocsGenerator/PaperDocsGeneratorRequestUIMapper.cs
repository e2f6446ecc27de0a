/*
 * Binds each property of the contract generation request to a matching view value. Two nested
 * objects, payer and organization info, have their properties bound through ComponentBind instead
 * of at the top level.
 */
using Costs.ClientApi.Interfaces.PaperDocsGenerator;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.PaperDocsGenerator
{
    /// <summary>Маппинг свойств запроса формирования договора.</summary>
    internal class PaperDocsGeneratorRequestUIMapper: UIMapper<PaperDocsGeneratorRequest>
    {
        public PaperDocsGeneratorRequestUIMapper(IPaperDocsGeneratorView view) : base(null)
        {
            Bind(x => x.Inn,                    view.Inn);
            Bind(x => x.Kpp,                    view.Kpp);
            Bind(x => x.Counterparty,           view.Counterparty);
            Bind(x => x.Product,                view.Product);
            Bind(x => x.Law,                    view.Law);
            Bind(x => x.PaymentTerms,           view.PaymentTerms);
            Bind(x => x.Signatory,              view.Signatory);
            Bind(x => x.WorkplaceCount,         view.WorkplaceCount);
            Bind(x => x.LicenseDurationMonths,  view.LicenseDurationMonths);
            Bind(x => x.Amount,                 view.Amount);
            Bind(x => x.Customer,               view.Customer);
            // ComponentBind maps into the nested Payer object, so Confidant and ActsBased are
            // bound as properties of the payer, not of the request itself.
            this.ComponentBind(x => x.Payer, z =>
            {
                z.Bind(x => x.Confidant, view.Confidant);
                z.Bind(x => x.ActsBased, view.ActsBased);
            });

            // The organization details follow the same nested pattern; the request property
            // Fullname maps to the view member FullName.
            this.ComponentBind(x => x.OrganizationInfo, z =>
            {
                z.Bind(x => x.Address, view.Address);
                z.Bind(x => x.Fullname, view.FullName);
                z.Bind(x => x.Ogrn, view.Ogrn);
                z.Bind(x => x.Okato, view.Okato);
                z.Bind(x => x.Okpo, view.Okpo);
                z.Bind(x => x.Oktmo, view.Oktmo);
                z.Bind(x => x.Email, view.Email);
                z.Bind(x => x.Phone, view.Phone);
            });
        }
    }
}
