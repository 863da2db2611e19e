/*
 * Declares an empty class whose only constructor does nothing.
 */
using System.Windows.Forms;


namespace BiosPFlash
{
    class BiosAdvInfo
    {
        public BiosAdvInfo()
        {
        }
    }
}
