/*
 * Override description and link, carried per code by DecreeCode and DecreeCodeData.
 */
namespace Costs.Decree.Models
{
    public class DecreeInfoReplacementData
    {
        public string ShortDescription { get; set; }
        public DecreeInfoExternalLink СсылкаНаПостановление { get; set; }
    }
}
