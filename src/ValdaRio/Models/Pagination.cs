namespace ValdaRio.Models
{
    /// <summary>
    /// Contains all required data to be used on respective Pagination UI component.
    /// </summary>
    public class Pagination
    {
        /// <summary>
        /// Always zero. Because we always start on first page.
        /// </summary>
        public int firstPage { get; set; }

        /// <summary>
        /// Shows maximum 2 pages before current page, if current page is greater than 2 then we can show "..." and second "UI Button" as firstPage.
        /// </summary>
        public int[] somePreviousPages { get; set; }

        /// <summary>
        /// This data property is required to build "Previous" UI Button.
        /// </summary>
        public int? previousPage { get; set; }

        /// <summary>
        /// User current page.
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// This data property is required to build "Next" UI Button.
        /// </summary>
        public int? nextPage { get; set; }

        /// <summary>
        /// Shows maximum 2 pages after current page, if current page is lower than lastPage - 2 then we can show "..." and second "UI Button" as lastPage.
        /// </summary>
        public int[] someNextsPages { get; set; }

        /// <summary>
        /// Total pages on database.
        /// </summary>
        public int lastPage { get; set; }

        public int totalRecords { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public Pagination()
        {
            firstPage = 0;
            somePreviousPages = new int[] { };

            previousPage = null;
            currentPage = 0;
            nextPage = null;

            someNextsPages = new int[] { };
            lastPage = 0;

            totalRecords = 0;

        }
    }
}
