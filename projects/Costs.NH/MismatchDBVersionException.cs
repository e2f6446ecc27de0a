/*
 * Database error carrying both the expected and the found schema version as integers, next to the
 * message, so a handler can read them without parsing text.
 */
namespace Costs.NH
{
    /// <summary> Версия базы данных не совпадает с ожидаемой </summary>
    public class MismatchDBVersionException : DBErrorException
    {
        public int FoundVersion { get; private set; }

        public int ExpectedVersion { get; private set; }

        public MismatchDBVersionException(int expectedVersion, int foundVersion, string message)
            : base(message)
        {
            ExpectedVersion = expectedVersion;
            FoundVersion = foundVersion;
        }
    }
}
