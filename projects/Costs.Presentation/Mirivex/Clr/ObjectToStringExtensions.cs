namespace Mirivex.Clr
{
    /// <summary>
    /// The text of any value as string.Format shows it; null gives the empty string.
    /// </summary>
    public static class ObjectToStringExtensions
    {
        public static string ObjectToString(this object value) => string.Format("{0}", value);
    }
}
