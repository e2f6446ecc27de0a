namespace Mirivex.Clr
{
    /// <summary>
    /// Application log: formatted messages at three levels, plus a copy that carries one more
    /// named property on every message it writes.
    /// </summary>
    public interface ILog
    {
        void Debug(string message, params object[] args);

        void Info(string message, params object[] args);

        void Error(string message, params object[] args);

        ILog WithProperty(string name, string value);
    }
}
