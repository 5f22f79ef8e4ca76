/*
 * Declares four mouse model values, implicitly numbered zero to three in declaration order.
 */
using System.Windows.Forms;

namespace LogiGamer
{
    public enum MouseTypes
    {
        MX500,
        MX700,
        MX310,
        MX510
    }
}
