namespace Mirivex.Clr
{
    /// <summary>
    /// Объект, который умеет отдать своё состояние и потом восстановиться из него.
    /// </summary>
    public interface IRestorableObject
    {
        IState SaveState();

        void Restore(IState state);
    }
}
