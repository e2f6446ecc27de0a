namespace Costs.Server.Licensing
{
    /// <summary>
    /// Selects how the license limits customers.
    /// </summary>
    public enum LimitCustomersModeEnum
    {
        // делим подкапотку лицензии на ограничения по заказчикам в зависимости от других параметров
        Old,

        // только один заказчик в системе - ограничиваем использование системы одним юзером
        SingleCustomer,

        // несколько заказчиков в системе и тогда реально режим ограничения по заказчикам
        MultipleCustomers
    }
}
