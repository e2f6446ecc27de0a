namespace Mirivex.Presentation.Mapping
{
    /// <summary>
    /// Options of one UIMapper binding, set through the fluent calls of the Bind overload that takes them.
    /// </summary>
    public class DataBindingOptions
    {
        public bool IsReadOnly { get; private set; }

        /// <summary>
        /// The member is shown from the object but not written back to it.
        /// </summary>
        public DataBindingOptions ReadOnly()
        {
            IsReadOnly = true;
            return this;
        }
    }
}
