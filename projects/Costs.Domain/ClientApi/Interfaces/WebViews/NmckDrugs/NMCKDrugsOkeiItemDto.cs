/*
 * Names one OKEI unit of measure by Id, Name and Code; NMCKDrugInfoDto holds one as Okei.
 */
namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsOkeiItemDto
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }
    }
}
