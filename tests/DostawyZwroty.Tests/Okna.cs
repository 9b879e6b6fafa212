using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.Komponenty.TreeList;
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
        private static readonly HashSet<Form> Znane = new HashSet<Form>();
        private static readonly Dictionary<Form, DateTime> Widziane = new Dictionary<Form, DateTime>();

        /// <summary>Windows nobody answered; the watchdog closed them after a few seconds so the test cannot hang.</summary>
        public static readonly List<string> Nieoczekiwane = new List<string>();

        /// <summary>Each test starts from the seed data, with no window or answer left from another test.</summary>
        public static void Przygotuj()
        {
            Program.UstawKulture();
            Oczekujace.ForEach(t => t.Dispose());
            Oczekujace.Clear();
            foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Znane.Clear();
            Widziane.Clear();
            Nieoczekiwane.Clear();
            var straznik = new Timer { Interval = 500 };
            Oczekujace.Add(straznik);
            straznik.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && !Znane.Contains(x)).ToList())
                {
                    if (!Widziane.ContainsKey(f)) Widziane[f] = DateTime.Now;
                    else if (DateTime.Now - Widziane[f] > TimeSpan.FromSeconds(4))
                    {
                        Nieoczekiwane.Add(f.GetType().Name + ": " + f.Text);
                        Znane.Add(f);
                        f.Close();
                    }
                }
            };
            straznik.Start();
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
        public static void Odpowiedz(params Action<Form>[] kroki) =>
            Odpowiedz(new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible)), kroki, 0);

        /// <summary>
        /// One timer a step: a timer does not tick again while its own step waits in a window
        /// the step opened, so the next step gets a timer of its own before this one runs.
        /// </summary>
        private static void Odpowiedz(HashSet<Form> znane, Action<Form>[] kroki, int krok)
        {
            if (krok == kroki.Length) return;
            var widziane = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            Oczekujace.Add(timer);
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !znane.Contains(x));
                // A window is answered on the tick after it was first seen, once it has settled.
                if (f == null || widziane.Add(f)) return;
                timer.Stop();
                Oczekujace.Remove(timer);
                znane.Add(f);
                Znane.Add(f);
                Odpowiedz(znane, kroki, krok + 1);
                try { kroki[krok](f); }
                catch (Exception ex) { Nieoczekiwane.Add(f.GetType().Name + ": " + ex); f.Close(); }
            };
            timer.Start();
        }

        /// <summary>Shows a window modelessly and lets its Load and Shown handlers run.</summary>
        public static T Pokaz<T>(T f) where T : Form
        {
            Znane.Add(f);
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

        /// <summary>
        /// A user's click on a list row (on its check box or on its text, once or twice), given to
        /// Mono's ListView where the mouse reaches it: its inner item control.
        /// </summary>
        public static void KliknijWiersz(ContainerListView lista, int wiersz, bool naPoluWyboru, int klikniecia = 1)
        {
            var lv = (ListView)typeof(ContainerListView).GetProperty("Widok", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lista);
            var pole = (Rectangle)typeof(ListViewItem).GetProperty("CheckRectReal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lv.Items[wiersz]);
            var wiersze = typeof(ListView).GetField("item_control", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lv);
            int x = naPoluWyboru ? pole.X + pole.Width / 2 : pole.Right + 50, y = pole.Y + pole.Height / 2;
            for (int i = 1; i <= klikniecia; i++)
                foreach (var zdarzenie in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(zdarzenie, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wiersze, new object[] { new MouseEventArgs(MouseButtons.Left, i, x, y, 0) });
        }

        /// <summary>Answers a file dialog with the path.</summary>
        public static Action<Form> Plik(string sciezka) => f =>
        {
            Wszystkie(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sciezka;
            ((Button)f.AcceptButton).PerformClick();
        };

        private static IEnumerable<Control> Wszystkie(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Wszystkie(x)));

        /// <summary>Answers a message box or question with its result.</summary>
        public static Action<Form> Wynik(DialogResult wynik, List<string> teksty = null) => f =>
        {
            var tekst = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
            teksty?.Add(tekst as string ?? string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
            f.DialogResult = wynik;
        };
    }
}
