// Stand-in for the maker's licence library (reg.Reg). No licence can be checked here: every call
// refuses, so Registration keeps the programs in demo mode.
using System.Windows.Forms;

namespace reg
{
    public class Reg
    {
        public string a5(uint programId)
        {
            return string.Empty;
        }

        public string a8()
        {
            return string.Empty;
        }

        public void a1_fast(string hash, string language, string initText, uint programId, string version, ref string callHash)
        {
        }

        public void a7(ref string callHash, ref int callNumber)
        {
            callNumber++;
        }

        // Never registered.
        public bool a3(string callHash)
        {
            return false;
        }

        public string a4(string callHash)
        {
            return string.Empty;
        }

        // The registration window: registration is not available in this build.
        public void a2(string callHash)
        {
            MessageBox.Show("Rejestracja nie jest dostępna w tej wersji. Program pracuje w trybie demo.", "Rejestracja",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
