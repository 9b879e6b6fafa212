using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>
    /// Base of the delivery-window tests: the seed data, the window opened as the start opens it,
    /// and no window left unanswered at the end.
    /// </summary>
    public abstract class TestOknaDostawy : IDisposable
    {
        protected FmDostawaBezSkanMP _okno;
        protected readonly List<string> _komunikaty = new List<string>();

        protected TestOknaDostawy() { Okna.Przygotuj(); }

        /// <summary>dostawa ARGS as the start takes them; a new delivery with none.</summary>
        protected FmDostawaBezSkanMP Otworz(params string[] args) =>
            _okno = Okna.Pokaz(args.Length == 0 ? new FmDostawaBezSkanMP() : Program.OknoDostawy(new[] { "dostawa" }.Concat(args).ToArray()));

        protected ContainerListView Pozycje => Okna.Pole<ContainerListView>(_okno, "clvPozycje");

        public virtual void Dispose()
        {
            _okno?.Dispose();
            Assert.Empty(Okna.Nieoczekiwane);
        }
    }
}
