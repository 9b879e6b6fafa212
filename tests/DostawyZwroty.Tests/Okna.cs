using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>
    /// Test helper: a fresh copy of the seed data, the first user signed in as the start does,
    /// and answers to modal windows given on a WinForms timer.
    /// </summary>
    internal static class Okna
    {
        static Okna()
        {
            string seed = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/data/dane.xml"));
            File.Copy(seed, Baza.Plik, true);
            CLUzytkownik.Uzytkownik = new CLUzytkownik(1);
        }

        public static void Przygotuj() { }

        /// <summary>
        /// Each step, in turn, acts on the newest open form once it is shown (and usually closes it).
        /// </summary>
        public static void Kolejno(params Action<Form>[] kroki)
        {
            int krok = 0;
            Form ostatni = null;
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f == null || f == ostatni) return;
                timer.Stop();
                ostatni = f;
                kroki[krok++](f);
                if (krok < kroki.Length) timer.Start(); else timer.Dispose();
            };
            timer.Start();
        }

        public static T Kontrolka<T>(Form f, string nazwa) where T : Control => (T)f.Controls.Find(nazwa, true).Single();

        public static void Kliknij(Form f, string przycisk) => Kontrolka<Button>(f, przycisk).PerformClick();
    }
}
