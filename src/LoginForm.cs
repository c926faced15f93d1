/*
 * An empty form with no controls, constructor or behaviour beyond Form.
 */
using System.Windows.Forms;

namespace WinFormQueu
{
    public class LoginForm : Form
    {
    }
}
