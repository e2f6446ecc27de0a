namespace Mirivex.Clr
{
    /// <summary>
    /// Сохранённое состояние представления (раскрытые группы и т.п.), которое представление умеет восстановить.
    /// </summary>
    public interface IState
    {
    }
}
