namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface INotificationFcsLot {
        System.Collections.Generic.IEnumerable<string> CustomerRegnums { get; }

        int PurchaseObjectsCount { get; }

        bool quantityUndefined { get; }

        ICustomerRequirementFcs GetCustomerRequirement(string customerRegnum);

    }
}
