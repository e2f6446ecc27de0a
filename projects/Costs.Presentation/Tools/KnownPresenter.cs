namespace Costs.Tools
{
    /// <summary>
    /// Известный презентер: Id - ключ, под которым окно регистрируется в менеджере форм и
    /// восстанавливается при следующем запуске, Title - заголовок окна.
    /// </summary>
    public class KnownPresenter
    {
        public Mirivex.UICommon.StringPresenterId Id { get; set; }

        public string Title { get; set; }

        public override string ToString() => Title ?? Id?.Id;
    }
}
