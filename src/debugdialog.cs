/*
 * A form type with no members beyond those of Form.
 */
using System.Windows.Forms;

namespace SkullOutput
{
    public class debugdialog : Form
    {
    }
}
