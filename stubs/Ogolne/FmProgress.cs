// Stand-in for the maker's SelroTro.Ogolne progress windows.
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    public class FmProgress : Form
    {
        private readonly ProgressBar _pasek = new ProgressBar { Dock = DockStyle.Top };
        private readonly Label _tekst = new Label { Dock = DockStyle.Top, Height = 30 };
        private readonly Button _anuluj = new Button { Text = "Anuluj", Dock = DockStyle.Bottom };
        private readonly int _krok;

        public FmProgress(string tekst, int max, int krok = 1)
        {
            Text = "Postęp";
            Width = 400; Height = 130;
            StartPosition = FormStartPosition.CenterScreen;
            _tekst.Text = tekst;
            _pasek.Maximum = max;
            _krok = krok;
            _anuluj.Click += (s, e) => Anuluj = true;
            Controls.AddRange(new Control[] { _anuluj, _pasek, _tekst });
        }

        public bool Anuluj { get; private set; }
        public void Pokaz() { Show(); Application.DoEvents(); }
        public void Krok() { _pasek.Value = System.Math.Min(_pasek.Maximum, _pasek.Value + _krok); Application.DoEvents(); }
        public void ZmienTekst(string tekst) { _tekst.Text = tekst; Application.DoEvents(); }
        public void UkryjAnuluj() { _anuluj.Visible = false; }
        public void Zamknij() { Close(); }
    }

    public class FmProgressMaly : Form
    {
        public FmProgressMaly() : this("Proszę czekać...", false, FormBorderStyle.FixedToolWindow) { }

        public FmProgressMaly(string tekst, bool b, FormBorderStyle styl)
        {
            FormBorderStyle = styl;
            Width = 250; Height = 80;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = tekst, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        }

        public void Pokaz() { Show(); Application.DoEvents(); }
        public void Zamknij() { Close(); }
    }
}
