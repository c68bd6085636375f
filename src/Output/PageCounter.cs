/*
 * Counts pages as blocks of rows are added. Counting starts on page 1 at row 0, and NextPage
 * forces a break.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class PageCounter
    {
        public int MaxRow { get; private set; }

        public int CurrentRow { get; private set; }

        public int TotalPage { get; private set; }

        public PageCounter(int maxRow)
        {
            MaxRow = maxRow;
            TotalPage = 1;
        }

        public void AddRowCount(int rowCount)
        {
            // A block that would pass MaxRow starts a new page and is placed there whole. With
            // MaxRow 10 and 8 rows used, adding 3 moves to the next page at row 3, while adding 2
            // fills the current page exactly.
            if (this.MaxRow < this.CurrentRow + rowCount)
            {
                this.TotalPage++;
                this.CurrentRow = 0;
            }
            this.CurrentRow += rowCount;
        }

        public void NextPage()
        {
            this.TotalPage++;
            this.CurrentRow = 0;
        }
    }
}
