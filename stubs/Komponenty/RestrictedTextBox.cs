// Stand-in for the maker's SelroTro.Komponenty text box that refuses the characters it is given.
using System.Windows.Forms;

namespace SelroTro.Komponenty
{
    public class RestrictedTextBox : TextBox
    {
        public string ZnakiNieprawidlowe { get; set; } = "";

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ZnakiNieprawidlowe.IndexOf(e.KeyChar) >= 0) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
