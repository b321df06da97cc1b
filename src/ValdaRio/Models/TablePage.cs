namespace ValdaRio.Models
{
    public class TablePage<T>
    {
        /// <summary>
        /// Collection of default or queries records.
        /// </summary>
        public T[]? records { get; set; }

        /// <summary>
        /// Data to build UI Pagination Component.
        /// </summary>
        public Pagination? pagination { get; set; }

        /// <summary>
        /// Constructor method.
        /// </summary>
        public TablePage()
        {
            records = new T[] { };
            pagination = new Pagination();
        }
    }
}
