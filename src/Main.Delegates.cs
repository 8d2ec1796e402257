/*
 * Delegate type for passing one search-result row to the form.
 */
namespace MusicPlay
{
    public partial class Main
    {
        public delegate void UpdateListDown(System.Windows.Forms.ListViewItem item);
    }
}
