/*
 * Four byte flags for password policy options, each starting at zero.
 */
using System.Windows.Forms;

namespace LorvoTo
{
    public class PSWD_Policy
    {
        public byte Mixed_Case_Letter = 0;
        public byte Symbol = 0;
        public byte Same_Username = 0;
        public byte Default_PSWD = 0;
    }
}
