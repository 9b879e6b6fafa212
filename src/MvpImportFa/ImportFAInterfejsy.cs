/*
 * Presenter and view contracts for a file import dialog: the view returns a file path string,
 * loads headers from a ModelPlik, shows itself with a DialogResult and supplies a separator char,
 * while the presenter returns import data as strings.
 */
using System.Windows.Forms;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.DostawyZwroty.MvpImportFa
{
    public interface IImportFAPresenter
    {
        void UstawSciezkeDoPlikuImportu();
        void ZaladujNaglowkiZPliku();
        DialogResult PokazView();
        string[] ZwrocDaneDoImportu();
        void ZapiszMapowanie();
        bool UstawDaneArtykulu(int nrWiersza, ImportFAPresenter.DaneArtykulu dane);
        void PrzeladujPlik();
    }

    public interface IImportFAView
    {
        void Inicjalizacja();
        string WyborPlikuDoImportu();
        void ZaladujNaglowkiZPliku(ModelPlik model);
        DialogResult Pokaz();
        char ZwrocSeparator();
    }
}
