using System.Windows.Forms;

namespace UHFA100_Demo
{
    /// <summary>
    /// Double-buffered ListView, so the inventory list does not flicker while tags are added.
    /// </summary>
    public class dsmListView : ListView
    {
        public dsmListView()
        {
            DoubleBuffered = true;
        }
    }
}
