using System.Windows.Forms;

namespace Quicksilver
{
    /// <summary>
    /// The form's number boxes.
    /// </summary>
    public class MyTextBox : TextBox
    {
    }
}
