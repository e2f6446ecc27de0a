/*
 * Code and Name string pair with no behavior, defaults or validation of any kind.
 */
namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class FTGDto
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
