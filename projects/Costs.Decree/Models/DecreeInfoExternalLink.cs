/*
 * Display name and target address of a link to a decree.
 */
namespace Costs.Decree.Models
{
    public class DecreeInfoExternalLink
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
