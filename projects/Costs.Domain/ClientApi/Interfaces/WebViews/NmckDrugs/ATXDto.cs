/*
 * Plain holder of three strings, Code, ExtCode and Name, with no behavior or validation.
 */
namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class ATXDto
    {
        public string Code { get; set; }

        public string ExtCode { get; set; }

        public string Name { get; set; }
    }
}
