using System.Windows.Forms;

namespace WinFormQueu
{
    /// <summary>
    /// Queue-function window that the ticket editor opens beside itself.
    /// </summary>
    public partial class QueueFuncForm : Form
    {
        public QueueFuncForm()
        {
            InitializeComponent();
        }
    }
}
