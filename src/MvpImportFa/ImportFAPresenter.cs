/*
 * Runs the import of a delimited file for one supplier, kontrId. The view chooses the path and
 * separator, and ModelPlik reads the header mapping and the rows. The presenter then exports the
 * mapped columns as semicolon-separated lines and saves symbol-to-article mappings. _wybranyPlik
 * and _modelPliku are set by loading, so the methods that read the model need a load first.
 * _mapowanieArtykulow collects entries from manual choices and from the row analysis run when
 * saving.
 */
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.MotoDB.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace SelroTro.DostawyZwroty.MvpImportFa
{
    public class ImportFAPresenter : IImportFAPresenter
    {
        /// <summary>
        /// Keyed by the symbol as it appears in the file, and a later write for the same symbol
        /// replaces the earlier one. Reloading the file does not clear it.
        /// </summary>
        private Dictionary<string, DaneArtykulu> _mapowanieArtykulow;
        private IImportFAView _widok;
        private string _wybranyPlik;
        private readonly int _kontrId;
        private ModelPlik _modelPliku;

        public ImportFAPresenter(int kontrId)
        {
            _kontrId = kontrId;
            // The view gets this presenter, so its callbacks reach this instance, and it is
            // initialised before any other call uses it.
            _widok = new FmImportZaawansowany(this);
            _widok.Inicjalizacja();
            _mapowanieArtykulow = new Dictionary<string, DaneArtykulu>();
        }

        public void UstawSciezkeDoPlikuImportu()
        {
            _wybranyPlik = _widok.WyborPlikuDoImportu();
            // An empty choice still replaces the stored path but leaves the loaded model as it
            // was.
            if (string.IsNullOrEmpty(_wybranyPlik)) return;

            ZaladujNaglowkiZPliku();
        }

        /// <summary>
        /// Collects the current header-to-target mappings, keyed by the upper-case original header,
        /// so that a reload keeps the user's choices. A header mapped to "" counts as unmapped and
        /// is not kept.
        /// </summary>
        private Dictionary<string, string> ZwrocJuzMapowanePola()
        {
            var juzMapowane = new Dictionary<string, string>();
            if (_modelPliku == null) return juzMapowane;

            foreach (var mapowanePole in _modelPliku.PolaZPliku.Where(pole => !string.IsNullOrWhiteSpace(pole.PolePb)))
            {
                juzMapowane[mapowanePole.PoleOrg] = mapowanePole.PolePb;
            }

            return juzMapowane;
        }

        public void ZaladujNaglowkiZPliku()
        {
            var separator = _widok.ZwrocSeparator();
            var juzMapowane = ZwrocJuzMapowanePola();
            // Becomes null when the file no longer exists, and the view is then given null.
            _modelPliku = ModelPlik.ZaladujKolumnyNaPodstawiePliku(_kontrId, _wybranyPlik, separator, juzMapowane);
            _widok.ZaladujNaglowkiZPliku(_modelPliku);
        }

        public DialogResult PokazView()
        {
            return _widok.Pokaz();
        }

        public void ZapiszMapowanie()
        {
            var zwd = new ZWDostawa();
            // Runs first, so every row that has a prefix, an index and a symbol adds or overwrites
            // the entry for its symbol before saving. A manual choice for the same symbol is
            // replaced by the row's values.
            AnalizujWpisaneTowary();
            zwd.ZapiszMapowania(_kontrId, _mapowanieArtykulow.Select(linia => new DostawcaArtMapDto
            {
                ArtId = linia.Value.ArtId,
                Symbol = linia.Key
            }).ToArray());
        }

        private void AnalizujWpisaneTowary()
        {
            var zwa = new ZWArtykul();

            // Columns are found by their target name, so a header the user mapped to PREFIKS
            // counts as well.
            var indeksPrefiksu = ZwrocIndeksPola("PREFIKS");
            var indeksIndeksu = ZwrocIndeksPola("INDEKS");
            var indeksSymbolu = ZwrocIndeksPola("SYMBOL");
            // Without a symbol column no mapping can be keyed, and without both the prefix and the
            // index columns no article can be read, so nothing is collected.
            if (indeksSymbolu == -1 || indeksPrefiksu == -1 || indeksIndeksu == -1) return;

            foreach (System.Data.DataRow row in _modelPliku.ZawartoscPliku.Rows)
            {
                if (!row.IsNull(indeksPrefiksu) && row[indeksPrefiksu].ToString() != ""
                    && !row.IsNull(indeksIndeksu) && row[indeksIndeksu].ToString() != ""
                    && !row.IsNull(indeksSymbolu) && row[indeksSymbolu].ToString() != "")
                {
                    var prefiks = row[indeksPrefiksu].ToString().ToUpper().Trim();
                    var indeks = row[indeksIndeksu].ToString().ToUpper().Trim();
                    // The symbol is kept exactly as read, while the prefix and index are
                    // upper-cased and trimmed.
                    var symbol = row[indeksSymbolu].ToString();
                    var artId = zwa.ZwrocArtId(prefiks, indeks);
                    _mapowanieArtykulow[symbol] = new DaneArtykulu { ArtId = artId, Indeks = indeks, Prefiks = prefiks };
                }
            }
        }

        /// <summary>
        /// The first line holds the target names of the known columns and each later line holds one
        /// file row, all joined by semicolons. For fields SYMBOL→SYMBOL, OPIS→"" and CENA→CENA, the
        /// header is "SYMBOL;CENA" and the OPIS value is dropped from every row.
        /// </summary>
        public string[] ZwrocDaneDoImportu()
        {
            var dane = new List<string>();

            StringBuilder naglowki = new StringBuilder();
            // This list leaves out the empty name, so unmapped columns are skipped.
            var polaPb = ModelPlik.PolaPliku.ZwrocPolaZPb();
            foreach (var dr in _modelPliku.PolaZPliku)
            {
                var nazwaKolumny = dr.PolePb;
                if (polaPb.Contains(nazwaKolumny))
                    naglowki.AppendFormat("{0};", nazwaKolumny);
            }
            dane.Add(naglowki.ToString().TrimEnd(';'));


            for (int i = 0; i < _modelPliku.ZawartoscPliku.Rows.Count; i++)
            {
                var item = _modelPliku.ZawartoscPliku.Rows[i];
                var linia = new StringBuilder();
                var j = 0;
                foreach (var element in item.ItemArray)
                {
                    // j walks PolaZPliku in step with ItemArray, which holds because the table's
                    // columns were created in field order.
                    var nazwaKolumny = _modelPliku.PolaZPliku[j].PolePb;
                    j++;
                    if (polaPb.Contains(nazwaKolumny))
                        linia.AppendFormat("{0};", element);
                }
                dane.Add(linia.ToString().TrimEnd(';'));
            }

            return dane.ToArray();
        }

        /// <summary>
        /// Returns the position of the first field with the given target name, or -1 when there is
        /// none or no file is loaded.
        /// </summary>
        private int ZwrocIndeksPola(string pole)
        {
            if (_modelPliku == null) return -1;
            for (int i = 0; i < _modelPliku.PolaZPliku.Count; i++)
            {
                if (_modelPliku.PolaZPliku[i].PolePb == pole)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// nrWiersza indexes the table rows. The choice is stored under that row's symbol, so it
        /// covers every row with the same symbol. It returns false only when there is no symbol
        /// column.
        /// </summary>
        public bool UstawDaneArtykulu(int nrWiersza, DaneArtykulu dane)
        {
            var indesksSymbolu = ZwrocIndeksPola("SYMBOL");
            if (indesksSymbolu == -1) return false;

            var symbol = _modelPliku.ZawartoscPliku.Rows[nrWiersza][indesksSymbolu].ToString();
            _mapowanieArtykulow[symbol] = dane;

            return true;
        }

        public void PrzeladujPlik()
        {
            // Reloads from the stored path with the separator the view gives now, and keeps the
            // current mappings.
            ZaladujNaglowkiZPliku();
        }

        public string ZwrocSciezkeDoPliku()
        {
            return _wybranyPlik;
        }

        public class DaneArtykulu
        {
            public int ArtId;
            public string Prefiks;
            public string Indeks;
        }
    }
}
