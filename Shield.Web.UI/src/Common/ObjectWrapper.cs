namespace Shield.Web.UI.Common
{
    /// <summary>
    /// Holds a value declared as text in markup until the item property it is given to converts it.
    /// </summary>
    public class ObjectWrapper
    {
        private object _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectWrapper"/> class.
        /// </summary>
        /// <param name="value">The wrapped value.</param>
        public ObjectWrapper(object value)
        {
            this._value = value;
        }

        /// <summary>
        /// Gets the wrapped value.
        /// </summary>
        public object Value
        {
            get { return this._value; }
        }
    }
}
