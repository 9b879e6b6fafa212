// Stand-in for the maker's SelroTro.Komponenty text box that refuses the characters it is given
// (separated by spaces).
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty
{
    public class RestrictedTextBox : TextBox
    {
        public string ZnakiNieprawidlowe { get; set; } = "";

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ZnakiNieprawidlowe.Split(' ').Contains(e.KeyChar.ToString())) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
