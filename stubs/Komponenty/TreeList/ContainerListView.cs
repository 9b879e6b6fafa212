// Stand-in for the maker's list control of SelroTro.Komponenty.TreeList (not available here):
// a Control holding a docked Details-view ListView that is kept in step with its own item model.
// SubItems[i] is column i.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    public enum GridLines { None, Both, BothRows, Horizontal, Verticale, Dashed, VerticalHorizontal }

    public enum SortDataType { String, Text, Alfa, SortString, Int, Integer, SortInteger, Number, Float, Double, SortNumeric, DateTime, SortDate }

    public delegate void ContainerListViewEventHandler(object sender, ContainerListViewEventArgs e);

    public class ContainerListViewEventArgs : EventArgs
    {
        public ContainerListViewEventArgs(ContainerListViewColumnHeader column) { ColumnHeader = column; }
        public ContainerListViewColumnHeader ColumnHeader { get; }
    }

    public class FilterTextBox : TextBox
    {
        private readonly ToolTip _tip = new ToolTip();
        public string ToolTipEraseText { set { _tip.SetToolTip(this, value); } }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Text = "";
            base.OnKeyDown(e);
        }
    }

    public class ContainerListView : Control
    {
        private readonly ListView _lv = new ListView();
        private FilterTextBox _filter;
        private bool _dwuklik;
        private readonly List<ContainerListViewColumnHeader> _sort = new List<ContainerListViewColumnHeader>();

        public ContainerListView()
        {
            _lv.View = View.Details;
            _lv.FullRowSelect = true;
            _lv.HideSelection = false;
            _lv.MultiSelect = true;
            _lv.Dock = DockStyle.Fill;
            Columns = new ContainerListViewColumnHeaderCollection(this);
            Items = new ContainerListViewItemCollection(this);
            SelectedItems = new SelectedContainerListViewItemCollection(this);
            CheckedItems = new CheckedContainerListViewItemCollection(this);
            // Mono's ListView ignores ItemCheck's NewValue and ticks a row on a double-click: the
            // model puts a locked or double-clicked row back instead.
            _lv.MouseDown += (s, e) => _dwuklik = e.Clicks > 1;
            _lv.MouseUp += (s, e) => _dwuklik = false;
            _lv.ItemChecked += (s, e) => ((ContainerListViewItem)e.Item.Tag).StanZListy(e.Item.Checked, _dwuklik);
            // Mono's ListView reloaded while hidden (e.g. on another tab) stacks its rows over its
            // header; laying it out again once shown puts the header back on top.
            _lv.VisibleChanged += (s, e) => { if (_lv.Visible) { _lv.BeginUpdate(); _lv.EndUpdate(); } };
            _lv.SelectedIndexChanged += (s, e) => SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            _lv.ColumnClick += (s, e) =>
            {
                var col = Columns[e.Column];
                if (!col.OmitDefaultSortColumnClick)
                    Sort(e.Column, col.InternalSortOrder != SortOrder.Ascending, true);
                ColumnClick?.Invoke(this, new ContainerListViewEventArgs(col));
            };
            _lv.Click += (s, e) => OnClick(e);
            _lv.DoubleClick += (s, e) => OnDoubleClick(e);
            _lv.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(_lv);
        }

        internal ListView Widok => _lv;

        public event ContainerListViewEventHandler ColumnClick;
        public event EventHandler SelectedItemsChanged;

        public ContainerListViewColumnHeaderCollection Columns { get; }
        public ContainerListViewItemCollection Items { get; }
        public SelectedContainerListViewItemCollection SelectedItems { get; }
        public CheckedContainerListViewItemCollection CheckedItems { get; }

        public bool AllowColumnReorder { set { _lv.AllowColumnReorder = value; } }
        public bool AllowMultiSelect { set { _lv.MultiSelect = value; } }
        public bool AllowMultipleColumnSort { get; set; }
        public bool MultipleColumnSort { get; set; }
        public bool CheckedListView { get { return _lv.CheckBoxes; } set { _lv.CheckBoxes = value; } }
        public Color BackColorAlternating { get; set; }
        public Color GridLineColor { get; set; }
        public GridLines GridLines { set { _lv.GridLines = value != GridLines.None; } }
        public int DefaultItemHeight { get; set; }
        public bool InactiveColors { get; set; }
        public bool KonfigurujKolumny { get; set; }
        public bool ScrollPoziomyKlawisz { get; set; }
        public bool ToolTipNaCalejKolumnie { set { _lv.ShowItemToolTips = value; } }
        public bool FilterStronicowanieObslugaWewnetrzna { get; set; }
        public int RozmiarStrony { get; set; }
        public int FixedSortColumn { get; set; } = -1;
        public ContextMenuStrip ItemContextMenu { set { _lv.ContextMenuStrip = value; } }

        public FilterTextBox FilterTextBox
        {
            set
            {
                if (_filter != null) _filter.TextChanged -= Filtruj;
                _filter = value;
                if (_filter != null) _filter.TextChanged += Filtruj;
            }
        }

        public ContainerListViewColumnHeader[] SortColumns => _sort.ToArray();

        public ContainerListViewItem FirstVisibleItem =>
            (_lv.TopItem ?? (_lv.Items.Count > 0 ? _lv.Items[0] : null))?.Tag as ContainerListViewItem;

        public int VScrollBarValue
        {
            get { return _lv.TopItem?.Index ?? 0; }
            set { if (value >= 0 && value < _lv.Items.Count) _lv.TopItem = _lv.Items[value]; }
        }

        public void BeginUpdate() { _lv.BeginUpdate(); }
        public void EndUpdate() { _lv.EndUpdate(); }

        /// <summary>Applies the column model to the view.</summary>
        public void UstawKolumny()
        {
            _lv.Columns.Clear();
            foreach (ContainerListViewColumnHeader c in Columns) _lv.Columns.Add(c.Naglowek);
        }

        /// <summary>The column layout is kept by the view itself for the session.</summary>
        public void ZapiszKonfigKolumn() { }

        public void ResetFilter() { ResetFilter(true); }
        public void ResetFilter(bool odswiez)
        {
            if (_filter != null && _filter.Text.Length > 0) _filter.Text = "";
            else if (odswiez) Odswiez();
        }

        public void SetItemSelected(ContainerListViewItem item, bool selected) { SetItemSelected(item, selected, true, true); }
        public void SetItemSelected(ContainerListViewItem item, bool selected, bool pokaz, bool wylacznie)
        {
            if (wylacznie && selected) _lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(l => l.Selected = false);
            item.Selected = selected;
            if (pokaz && selected && item.Wiersz.ListView != null) item.Wiersz.EnsureVisible();
        }

        /// <summary>Scrolls the selected row to the top when the list has more rows than it shows (scrolled, or rows past
        /// its bottom); Mono would otherwise scroll a list that fits past rows it offers no scroll bar for.</summary>
        public void MoveSelectionTop()
        {
            if (_lv.SelectedItems.Count > 0 && (_lv.TopItem != _lv.Items[0] || _lv.Items[_lv.Items.Count - 1].Bounds.Bottom > _lv.ClientSize.Height))
                _lv.TopItem = _lv.SelectedItems[0];
        }

        public void Sort(bool odswiez)
        {
            Items.Sortuj(_sort);
            if (odswiez) Odswiez();
        }

        /// <summary>Sorts by the column; a new sort drops the earlier sort columns, otherwise the column is added after them.</summary>
        public void Sort(int kolumna, bool rosnaco, bool nowe)
        {
            if (nowe) { _sort.ForEach(c => c.InternalSortOrder = SortOrder.None); _sort.Clear(); }
            var col = Columns[kolumna];
            _sort.Remove(col);
            col.InternalSortOrder = rosnaco ? SortOrder.Ascending : SortOrder.Descending;
            _sort.Add(col);
            Sort(true);
        }

        private void Filtruj(object sender, EventArgs e) { Odswiez(); }

        internal bool PasujeDoFiltra(ContainerListViewItem item)
        {
            string f = _filter?.Text;
            return string.IsNullOrEmpty(f) || item.Wiersz.SubItems.Cast<ListViewItem.ListViewSubItem>()
                .Any(s => s.Text != null && s.Text.IndexOf(f, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>Rebuilds the view from the item model, in model order, keeping only rows that pass the filter.</summary>
        internal void Odswiez()
        {
            _lv.BeginUpdate();
            _lv.Items.Clear();
            int i = 0;
            foreach (ContainerListViewItem item in Items)
            {
                if (!PasujeDoFiltra(item)) continue;
                item.Wiersz.BackColor = (i++ % 2 == 1 && !BackColorAlternating.IsEmpty) ? BackColorAlternating : item.BackColor;
                _lv.Items.Add(item.Wiersz);
            }
            _lv.EndUpdate();
        }
    }

    public class ContainerListViewColumnHeader
    {
        internal readonly ColumnHeader Naglowek = new ColumnHeader();
        private int _width = 60;
        private bool _visible = true;
        internal ContainerListView Owner;

        public int Index => Owner == null ? -1 : Owner.Columns.IndexOf(this);
        public string Text { get { return Naglowek.Text; } set { Naglowek.Text = value; } }
        public int Width { get { return _width; } set { _width = value; if (_visible) Naglowek.Width = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; Naglowek.Width = value ? _width : 0; } }
        private int? _displayIndex;
        /// <summary>The position the column is shown at; its own index unless set.</summary>
        public int DisplayIndex { get { return _displayIndex ?? Index; } set { _displayIndex = value; } }
        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }
        public SortDataType SortDataType { get; set; }
        public SortOrder InternalSortOrder { get; set; }
        public bool OmitDefaultSortColumnClick { get; set; }
        public bool OmitFixedSortColumn { get; set; }
        public object CustomSortTag { get; set; }
        public object Tag { get; set; }

        public ContentAlignment ContentAlign
        {
            set
            {
                string s = value.ToString();
                Naglowek.TextAlign = s.EndsWith("Center") ? HorizontalAlignment.Center : s.EndsWith("Right") ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        internal int Porownaj(ContainerListViewItem a, ContainerListViewItem b)
        {
            string x = a.SubItems[Index].Text ?? "", y = b.SubItems[Index].Text ?? "";
            int wynik;
            switch (SortDataType)
            {
                case SortDataType.Int: case SortDataType.Integer: case SortDataType.SortInteger:
                case SortDataType.Number: case SortDataType.Float: case SortDataType.Double: case SortDataType.SortNumeric:
                    wynik = Liczba(x).CompareTo(Liczba(y)); break;
                case SortDataType.DateTime: case SortDataType.SortDate:
                    DateTime dx, dy;
                    DateTime.TryParse(x, out dx); DateTime.TryParse(y, out dy);
                    wynik = dx.CompareTo(dy); break;
                default:
                    wynik = string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase); break;
            }
            return InternalSortOrder == SortOrder.Descending ? -wynik : wynik;
        }

        private static decimal Liczba(string s)
        {
            decimal d;
            s = new string(s.Where(c => !char.IsWhiteSpace(c)).ToArray()).Replace(',', '.');
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : decimal.MinValue;
        }
    }

    public class ContainerListViewColumnHeaderCollection : IEnumerable
    {
        private readonly ContainerListView _owner;
        private readonly List<ContainerListViewColumnHeader> _list = new List<ContainerListViewColumnHeader>();
        internal ContainerListViewColumnHeaderCollection(ContainerListView owner) { _owner = owner; }

        public int Count => _list.Count;
        public ContainerListViewColumnHeader this[int index] => _list[index];
        internal int IndexOf(ContainerListViewColumnHeader c) => _list.IndexOf(c);

        public ContainerListViewColumnHeader Add(string text) { return Add(text, 60, ContentAlignment.MiddleLeft); }
        public ContainerListViewColumnHeader Add(string text, int width, ContentAlignment align)
        {
            var c = new ContainerListViewColumnHeader { Text = text, Width = width, ContentAlign = align };
            AddRange(new[] { c });
            return c;
        }

        public void AddRange(ContainerListViewColumnHeader[] columns)
        {
            foreach (var c in columns)
            {
                c.Owner = _owner;
                _list.Add(c);
                _owner.Widok.Columns.Add(c.Naglowek);
            }
        }

        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class ContainerListViewItem
    {
        private CheckState _stan = CheckState.Unchecked;
        private Color _backColor = Color.Empty;
        internal readonly ListViewItem Wiersz = new ListViewItem { UseItemStyleForSubItems = false };
        internal ContainerListView Owner;

        public ContainerListViewItem() { Wiersz.Tag = this; SubItems = new ContainerListViewSubItemCollection(this); }

        public ContainerListViewSubItemCollection SubItems { get; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public bool CheckEnabled { get; set; } = true;
        public int Lp => Owner == null ? 0 : Owner.Items.IndexOf(this) + 1;

        public Color ForeColor
        {
            get { return Wiersz.ForeColor; }
            set { Wiersz.ForeColor = value; foreach (ListViewItem.ListViewSubItem s in Wiersz.SubItems) s.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Wiersz.BackColor = value; }
        }

        /// <summary>The view shows Checked ticked; Unchecked and Indeterminate (a locked row) show empty.</summary>
        public CheckState CheckBoxState
        {
            get { return _stan; }
            set { _stan = value; _ustawiany = true; Wiersz.Checked = value == CheckState.Checked; _ustawiany = false; }
        }

        private bool _ustawiany;

        /// <summary>A click on the view's check box; a locked row, or one double-clicked, keeps its state.</summary>
        internal void StanZListy(bool zaznaczony, bool dwuklik)
        {
            if (_ustawiany) return;
            if (dwuklik || !CheckEnabled) CheckBoxState = _stan;
            else _stan = zaznaczony ? CheckState.Checked : CheckState.Unchecked;
        }

        public bool Selected { get { return Wiersz.Selected; } set { Wiersz.Selected = value; } }

        /// <summary>Makes this row the only selected one and scrolls it into view.</summary>
        public void ZaznaczItem()
        {
            Owner?.SetItemSelected(this, true, true, true);
        }
    }

    public class ContainerListViewSubItem
    {
        private readonly ListViewItem.ListViewSubItem _sub;
        internal ContainerListViewSubItem(ListViewItem.ListViewSubItem sub) { _sub = sub; }
        public string Text { get { return _sub.Text; } set { _sub.Text = value; } }
        public Color ForeColor { get { return _sub.ForeColor; } set { _sub.ForeColor = value; } }
    }

    public class ContainerListViewSubItemCollection
    {
        private readonly ContainerListViewItem _item;
        internal ContainerListViewSubItemCollection(ContainerListViewItem item) { _item = item; }

        /// <summary>Column i; missing sub-items up to i are created empty.</summary>
        public ContainerListViewSubItem this[int index]
        {
            get
            {
                var subs = _item.Wiersz.SubItems;
                while (subs.Count <= index) subs.Add(new ListViewItem.ListViewSubItem(_item.Wiersz, "") { ForeColor = _item.Wiersz.ForeColor });
                return new ContainerListViewSubItem(subs[index]);
            }
        }
    }

    public class ContainerListViewItemCollection : IEnumerable
    {
        private readonly ContainerListView _owner;
        private List<ContainerListViewItem> _list = new List<ContainerListViewItem>();
        internal ContainerListViewItemCollection(ContainerListView owner) { _owner = owner; }

        public int Count => _list.Count;
        public ContainerListViewItem this[int index] => _list[index];
        internal int IndexOf(ContainerListViewItem item) => _list.IndexOf(item);

        public ContainerListViewItem Add(string text)
        {
            var item = new ContainerListViewItem { Owner = _owner };
            item.SubItems[0].Text = text;
            _list.Add(item);
            if (_owner.PasujeDoFiltra(item)) _owner.Widok.Items.Add(item.Wiersz);
            return item;
        }

        public void Clear()
        {
            _list.Clear();
            _owner.Widok.Items.Clear();
        }

        internal void Sortuj(List<ContainerListViewColumnHeader> kolumny)
        {
            if (kolumny.Count == 0) return;
            _list = _list.OrderBy(i => i, Comparer<ContainerListViewItem>.Create((a, b) =>
            {
                foreach (var k in kolumny)
                {
                    int w = k.Porownaj(a, b);
                    if (w != 0) return w;
                }
                return 0;
            })).ToList();
        }

        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class SelectedContainerListViewItemCollection : IEnumerable<ContainerListViewItem>
    {
        private readonly ContainerListView _owner;
        internal SelectedContainerListViewItemCollection(ContainerListView owner) { _owner = owner; }

        private List<ContainerListViewItem> Lista =>
            _owner.Widok.SelectedItems.Cast<ListViewItem>().Select(l => (ContainerListViewItem)l.Tag).ToList();

        public int Count => _owner.Widok.SelectedItems.Count;
        public ContainerListViewItem this[int index] => Lista[index];
        public IEnumerator<ContainerListViewItem> GetEnumerator() => Lista.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CheckedContainerListViewItemCollection : IEnumerable
    {
        private readonly ContainerListView _owner;
        internal CheckedContainerListViewItemCollection(ContainerListView owner) { _owner = owner; }

        private List<ContainerListViewItem> Lista =>
            _owner.Items.Cast<ContainerListViewItem>().Where(i => i.CheckBoxState == CheckState.Checked).ToList();

        public int Count => Lista.Count;
        public IEnumerator GetEnumerator() => Lista.GetEnumerator();
    }
}
