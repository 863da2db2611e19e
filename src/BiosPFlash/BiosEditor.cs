/*
 * Declares an empty class; its parameterless constructor does nothing.
 */
using System.Windows.Forms;
using System.Resources;

namespace BiosPFlash
{
    class BiosEditor
    {
        public BiosEditor()
        {
        }
    }
}
