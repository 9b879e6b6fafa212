// Stand-in for the maker's SelroTro.ObiektyDanych.Config: workstation settings (table "konfiguracja")
// and per-form check-box settings (table "ustawienia_formularzy").
using System.Windows.Forms;
using SelroTro.Dane;

namespace SelroTro.ObiektyDanych.Config
{
    public static class CLConfig
    {
        public static string OdczytajWartosc(string klucz) => Baza.Wiersz("konfiguracja", "klucz", klucz)?["wartosc"].ToString() ?? "";
    }

    public class OwnApplicationSettings
    {
        private readonly Form _form;
        public OwnApplicationSettings(Form form) { _form = form; }

        private string Klucz(Control c) => _form.Name + "." + c.Name;

        public bool LoadSetting(CheckBox control) => Baza.Wiersz("ustawienia_formularzy", "klucz", Klucz(control))?["wartosc"].ToString() == "T";

        public void SaveSetting(CheckBox control)
        {
            var w = Baza.Wiersz("ustawienia_formularzy", "klucz", Klucz(control)) ?? Baza.Dodaj("ustawienia_formularzy", "klucz", Klucz(control), "wartosc", "");
            w["wartosc"] = control.Checked ? "T" : "N";
            Baza.Zapisz();
        }
    }
}
