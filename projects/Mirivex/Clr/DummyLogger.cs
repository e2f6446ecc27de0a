namespace Mirivex.Clr
{
    /// <summary>
    /// Log that writes nowhere; used where no real log was given.
    /// </summary>
    public class DummyLogger : ILog
    {
        public void Debug(string message, params object[] args)
        {
        }

        public void Info(string message, params object[] args)
        {
        }

        public void Error(string message, params object[] args)
        {
        }

        public ILog WithProperty(string name, string value)
        {
            return this;
        }
    }
}
