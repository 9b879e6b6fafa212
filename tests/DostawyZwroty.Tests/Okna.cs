using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>
    /// Test helper: a fresh copy of the seed data with the first user signed in, as the start
    /// does, and answers to the modal windows a test's action opens.
    /// </summary>
    internal static class Okna
    {
        private static readonly string Seed = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/data/dane.xml"));

        private static readonly List<Timer> Oczekujace = new List<Timer>();

        /// <summary>Each test starts from the seed data, with no window or answer left from another test.</summary>
        public static void Przygotuj()
        {
            Oczekujace.ForEach(t => t.Dispose());
            Oczekujace.Clear();
            foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            File.Copy(Seed, Baza.Plik, true);
            Przeladuj();
            CLUzytkownik.Uzytkownik = new CLUzytkownik(1);
        }

        /// <summary>Reads the data file again, as a later start would.</summary>
        public static void Przeladuj() =>
            typeof(Baza).GetField("_dane", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

        /// <summary>
        /// Each step, in turn, acts on the next window shown after this call (and closes it);
        /// a step may open further windows that the next steps answer.
        /// </summary>
        public static void Odpowiedz(params Action<Form>[] kroki)
        {
            var znane = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
            var widziane = new HashSet<Form>();
            int krok = 0;
            var timer = new Timer { Interval = 100 };
            Oczekujace.Add(timer);
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !znane.Contains(x));
                // A window is answered on the tick after it was first seen, once it has settled.
                if (f == null || widziane.Add(f)) return;
                znane.Add(f);
                if (++krok == kroki.Length) { timer.Stop(); Oczekujace.Remove(timer); }
                kroki[krok - 1](f);
            };
            timer.Start();
        }

        /// <summary>Shows a window modelessly and lets its Load and Shown handlers run.</summary>
        public static T Pokaz<T>(T f) where T : Form
        {
            f.Show();
            for (int i = 0; i < 20; i++) Application.DoEvents();
            return f;
        }

        public static T Pole<T>(object o, string nazwa) =>
            (T)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static object Wywolaj(object o, string metoda, params object[] argumenty) =>
            o.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, argumenty);

        public static T Kontrolka<T>(Form f, string nazwa) where T : Control => (T)f.Controls.Find(nazwa, true).Single();

        public static void Kliknij(Form f, string przycisk)
        {
            var c = f.Controls.Find(przycisk, true).SingleOrDefault();
            if (c is Button b) b.PerformClick();
            else Pole<ToolStripItem>(f, przycisk).PerformClick();
        }

        /// <summary>Answers a message box or question with its result.</summary>
        public static Action<Form> Wynik(DialogResult wynik, List<string> teksty = null) => f =>
        {
            var tekst = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
            teksty?.Add(tekst as string ?? string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
            f.DialogResult = wynik;
        };
    }
}
