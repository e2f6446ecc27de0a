namespace Costs.Presentation
{
    /// <summary>
    /// The client's additional settings kept in the config folder (AdditionalConfig.xml): whether the payment
    /// documents' preview is switched off.
    /// </summary>
    public class ClientConfig
    {
        public bool ОплатаPreviewOff { get; set; }
    }
}
