namespace USBConnectorIntegratorETS.Model
{
    /// <summary>
    /// Data item holding a title.
    /// </summary>
    public class DataItem
    {
        /// <summary>
        /// Gets the title.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Initializes a new instance of the DataItem class.
        /// </summary>
        /// <param name="title">Item title.</param>
        public DataItem(string title)
        {
            // Title is set only here, so an item never changes after it is created.
            Title = title;
        }
    }
}
