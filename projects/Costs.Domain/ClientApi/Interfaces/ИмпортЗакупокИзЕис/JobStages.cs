namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// Этапы фонового задания загрузки закупок
    /// </summary>
    public enum JobStages
    {
        /// <summary>
        /// Stages follow the order a load job moves through. Failed sits last so the values of the
        /// progress stages stay stable.
        /// </summary>
        Initial,
        ReceivingIds,
        ReceivingЗакупки,
        Association,
        ReadyToSave,
        LoadingAndSaving,
        SavingCompleted,
        Failed
    }
}
