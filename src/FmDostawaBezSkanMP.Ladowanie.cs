using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.DostawyZwroty
{
    public partial class FmDostawaBezSkanMP : Form
    {
        /// <summary>
        /// Loads the document the window was opened on. A new delivery gets its document only
        /// when the first position is added (UtworzDokument).
        /// </summary>
        private void FmDostawa_Shown(object sender, EventArgs e)
        {
            if (_dokSpId != 0)
            {
                WypelnijDaneDostawy();
                if (UstawNaPozycji != 0)
                    UstawPozycje();
            }
            else
            {
                UstawKontekstKontrahenta(null);
            }
            UstawUprawnienia();
        }

        /// <summary>
        /// Setup shared by every constructor; it runs before the mode is known, so it only sets what
        /// does not depend on it. The scan panel starts hidden and is shown by the scan buttons.
        /// </summary>
        private void PrzygotujFormatke()
        {
            UkryjPanelSkan();
            _trybSkanowania = TrybSkanowania.NieAktywne;
            ZmienKoloryMenuSkanowanie();
            edDataWyst.Value = DateTime.Now;
        }

        /// <summary>
        /// Creates the delivery document in the selected branch with the header the window holds
        /// now.
        /// </summary>
        private void UtworzDokument()
        {
            int filia = CLOgolne.AktualnieWybranaFilia;
            _dokumentDostawy = CLDokumentDostawy.Utworz(filia, CLListaFilii.ZwrocSlownikIdFilia()[filia].ZwrocMagazynGlowny().NrMagazynu, CLUzytkownik.Uzytkownik.Uzyt_id);
            _dokSpId = _dokumentDostawy.DokDost_id;
            OdswiezNaglowekDokumentu();
            _dokumentDostawy.Kurs = decimal.Parse(edKurs.Text);
            _dokumentDostawy.TabKursow_Numer = edTabela.Text;
            _dokumentDostawy.TabKursow_id = edTabela.Tag is int ? (int)edTabela.Tag : 0;
            _dokumentDostawy.Edytuj();
            pageDostawa.Text = "Dostawa " + _dokumentDostawy.Numer;
        }

        /// <summary>
        /// Reloads the document from the database and fills the header, the panels, the positions
        /// and the totals.
        /// </summary>
        private void WypelnijDaneDostawy()
        {
            _dokumentDostawy = new CLDokumentDostawy(_dokSpId);
            if (_czyDokumentPwM)
            {
                magazynDocelowy = _dokumentDostawy.MagazynDocelowy;
                gbMagazynDocelowyPwM.Visible = true;
                lbMagazynDocelowy.Text = MagazynyDlaFilii.ZwrocMagazynyNazwa(_dokumentDostawy.FiliaId)[(int)magazynDocelowy];
            }
            WypelnijDaneZNaglowka();
            UstawPanelDostawaSprawdzona();
            pBraki.Visible = _dokumentDostawy.DokBraki_id != 0;
            pPZ.Visible = _dokumentDostawy.Status == 'W';
            WypelnijListePozycji();
            UpdateInboundButtons();
        }

        /// <summary>
        /// Rebuilds every row from the document's positions, in their Lp order, with their stored
        /// comments and actions, and refreshes the totals.
        /// </summary>
        private void WypelnijListePozycji()
        {
            if (_dokumentDostawy == null)
                return;
            var pozycje = _dokumentDostawy.Lista_Pozycji.Values.OrderBy(p => p.Lp).ToList();
            LoadInboundSupplies(pozycje.Select(p => new InboundSupply
            {
                DocumentNumber = GetDocumentNumber(p.Poz_id.ToString()),
                ItemsToSaves = new List<InboundSupply.DraftItemsToSave>
                {
                    new InboundSupply.DraftItemsToSave { PositionId = p.Poz_id, Index = p.Artykul.Indeks, Prefix = p.Artykul.Prefiks }
                }
            }).ToList());

            _ujemnaMarza = false;
            clvPozycje.BeginUpdate();
            clvPozycje.Items.Clear();
            foreach (var poz in pozycje)
            {
                var lvi = ZbudujWiersz(poz, null);
                if (poz.Artykul.Rodzaj == 'U')
                    lvi.BackColor = Color.Violet;
            }
            clvPozycje.EndUpdate();
            if (clvPozycje.SortColumns.Length != 0)
                clvPozycje.Sort(true);
            WypelnijPodsumowanie();
        }

        /// <summary>
        /// The totals boxes; the values are shown only to users who may see purchase prices.
        /// </summary>
        private void WypelnijPodsumowanie()
        {
            var podsumowanie = _dokumentDostawy.Podsumowanie;
            bool ceny = SprawdzUprawnienieCenZakupu();
            edLiczbaPozycji.Text = podsumowanie.LiczbaPozycji.ToString();
            edIlosc.Text = podsumowanie.Ilosc.ToString();
            edNettoWal.Text = ceny ? podsumowanie.NettoWal.ToString("### ### ##0.00") : "";
            edNettoPLN.Text = ceny ? podsumowanie.NettoPLN.ToString("### ### ##0.00") : "";
            edVatPLN.Text = ceny ? podsumowanie.VatPLN.ToString("### ### ##0.00") : "";
            edBruttoPLN.Text = ceny ? podsumowanie.BruttoPLN.ToString("### ### ##0.00") : "";
        }

        /// <summary>
        /// Enables the actions that the mode, the document's state, the selection and the user's
        /// rights allow.
        /// </summary>
        private void UstawUprawnienia()
        {
            bool edycja = _trybFormatki != Tryb.PODGLAD;
            bool wybrana = clvPozycje.SelectedItems.Count > 0;
            bool pozycje = clvPozycje.Items.Count > 0;
            bool dokument = _dokumentDostawy != null;
            bool sprawdzona = dokument && _dokumentDostawy.SprawdzonaMag == "M";

            btKontrahent.Enabled = edycja && !_czyDokumentPwM;
            btArtykul.Enabled = edycja && !_czyDokumentPwM;
            btImport.Enabled = edycja && !_czyDokumentPwM;
            btEdytuj.Enabled = edycja && wybrana;
            btUsun.Enabled = edycja && wybrana && !_czyDokumentPwM;
            btUsunWszystko.Enabled = edycja && pozycje && !_czyDokumentPwM;
            btOtworzArtykul.Enabled = wybrana;
            btExport.Enabled = pozycje;
            btMarzaLiniowa.Enabled = edycja && pozycje;
            btRozniceDostaw.Enabled = dokument;
            btHistoria.Enabled = dokument;
            btWydruk.Enabled = pozycje;
            btCzesciowePZ.Enabled = edycja && pozycje;
            btZapisz.Enabled = edycja;
            btDostawaSprawdzona.Enabled = edycja && pozycje && !sprawdzona;
            btnConfirmArticleDuringChecking.Enabled = edycja && pozycje && !_dokumentDostawy.PrzyjmowanieWTrakcieDostawy;
            btDodajSkan.Enabled = CLAkcja.SprawdzPrawo("DKK") && !_czyDokumentPwM && !btSkanuj.Checked;
        }

        /// <summary>
        /// Purchase prices and the values computed from them are shown only with the "PRC" right.
        /// </summary>
        private bool SprawdzUprawnienieCenZakupu()
        {
            return CLAkcja.SprawdzPrawo("PRC");
        }

        /// <summary>
        /// The position's stored comment and action, or an empty entry when it has none yet.
        /// </summary>
        private InboundSupply GetCommentAndAction(CLPozycjaDostawy poz)
        {
            InboundSupply supply;
            if (_inboundSupplies != null && _inboundSupplies.TryGetValue(poz.Poz_id.ToString(), out supply) && supply.ItemsToSaves.Count > 0)
                return supply;
            return new InboundSupply
            {
                DocumentNumber = GetDocumentNumber(poz.Poz_id.ToString()),
                ItemsToSaves = new List<InboundSupply.DraftItemsToSave>
                {
                    new InboundSupply.DraftItemsToSave { PositionId = poz.Poz_id, Index = poz.Artykul.Indeks, Prefix = poz.Artykul.Prefiks, Comments = "" }
                }
            };
        }

        /// <summary>
        /// The number of the PZ the position was received on; empty while it has none.
        /// </summary>
        private string GetDocumentNumber(string poz_id)
        {
            CLPozycjaDostawy poz;
            if (_dokumentDostawy != null && _dokumentDostawy.Lista_Pozycji.TryGetValue(int.Parse(poz_id), out poz))
                return poz.NumerPZ;
            return "";
        }

        /// <summary>
        /// Keeps the stored comments and actions of the positions, by position id.
        /// </summary>
        private void LoadInboundSupplies(List<InboundSupply> supplies)
        {
            if (_inboundSupplies == null)
                _inboundSupplies = new Dictionary<string, InboundSupply>();
            foreach (var supply in _localServiceManager.LoadInboundSupplies(supplies).Where(s => s.ItemsToSaves.Count > 0))
                _inboundSupplies[supply.ItemsToSaves[0].PositionId.ToString()] = supply;
        }
    }
}
