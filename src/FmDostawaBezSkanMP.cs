/*
 * Sets up the form for one delivery document: field defaults, the editing mode, the currency and
 * payment-method lists, the item table columns and the service objects the form uses. Every
 * constructor resets the same set of flags and then calls Konstruktor. Konstruktor builds the
 * controls, fills the combo boxes, adds the item columns, calls PrzygotujFormatke, restores the
 * saved window settings and only then creates the services. The constructors differ in when the
 * mode, document id and komis flag are stored. The constructor with PwM and checking flags sets
 * them before Konstruktor runs, the art_id constructor sets them after it, and the parameterless
 * one sets only the mode, after it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.DostawyZwroty.ManageInboundSupply;
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.DostawyZwroty.ManageInboundSupply.Helpers;
using SelroTro.DostawyZwroty.ManageInboundSupply.Validation;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB.InboundManagement;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.BasePrice;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Services.Contracts;
using SelroTro.UslugiZewnetrzne.MPWebApiBase.Services.ECommerceRestClient;
using SelroTro.Zwrotnica;

namespace SelroTro.DostawyZwroty
{
  public partial class FmDostawaBezSkanMP : Form
  {
    /// <summary>
    /// Message text source. StworzTabelePozycji reads most column headers from it by number, so it
    /// must exist before that call, as Konstruktor arranges.
    /// </summary>
    private CLKomunikaty _teksty;
    private FmArtykuly _fmArt;
    /// <summary>
    /// Editing mode chosen by the constructors: EDYCJA_PELNA by default, EDYCJA_PWM when
    /// czyDokumentPwM is true, and PRZYJECIE_PODCZAS_SPRAWDZANIA when
    /// przyjmowaniePodczasSprawdzania is true.
    /// </summary>
    private FmDostawaBezSkanMP.Tryb _trybFormatki;
    private bool _blokada;
    /// <summary>
    /// Starts true from its initializer, and no constructor here changes it.
    /// </summary>
    private bool _tylkoPlusy = true;
    private CLDokumentDostawy _dokumentDostawy;
    private string _kodKreskowy = "";
    private int _kontrId;
    /// <summary>
    /// Id of the opened document. The parameterless constructor leaves it at 0.
    /// </summary>
    private int _dokSpId;
    private string _kontrSkrot;
    private string KodDoWydruku = "";
    private string TekstDoWydruku = "";
    private bool _pzZwykla;
    private bool _pzReklamowa;
    private bool _zmianaTerminuPlatnosci;
    /// <summary>
    /// Becomes true only at the end of WypelnijCombo, after both combo data sources are bound.
    /// Every constructor resets it to false before calling Konstruktor, so it is false while the
    /// combos are being filled.
    /// </summary>
    private bool _slPlatnosciGotowy;
    private IContainer components;
    private Button btAnuluj;
    private Button btZapisz;
    private TabControl tcDostawyZwroty;
    private ContainerListViewColumnHeader containerListViewColumnHeader4;
    private ContainerListViewColumnHeader containerListViewColumnHeader5;
    private ContainerListViewColumnHeader containerListViewColumnHeader6;
    private ContainerListViewColumnHeader containerListViewColumnHeader7;
    private ContainerListViewColumnHeader containerListViewColumnHeader8;
    private TabPage pageDostawa;
    private Label lbDataWystDok;
    private GroupBox gbWaluta;
    private Label lbDataFaktOpis;
    private DateTimePicker edDataWyst;
    private TextBox edWartosc;
    private Label lbWartoscOpis;
    private Label lbNumerOpis;
    private GroupBox gbDokZak;
    private Label lbTabelaOpis;
    private Label edTabela;
    private Label lbKursOpis;
    private Label edKurs;
    private Label lbWalutaOpis;
    private ComboBox cBWaluta;
    private Label edData;
    private GroupBox gbDostawa;
    private Panel panel3;
    private TextBox edBruttoPLN;
    private TextBox edVatPLN;
    private TextBox edNettoPLN;
    private TextBox edNettoWal;
    private TextBox edIlosc;
    private TextBox edLiczbaPozycji;
    private Label lbNettoPLNOpis;
    private Label lbBruttoPLNOpis;
    private Label lbLiczbaPozycjiOpis;
    private Label lbVatPLNOpis;
    private Label lbIloscOpis;
    private Label lbNettoWalOpis;
    private ContainerListView clvPozycje;
    private Label lbUwagi;
    private ToolStrip toolStrip1;
    private ToolStripButton btArtykul;
    private FilterTextBox filtrPozycji;
    private ToolStripButton btKontrahent;
    private CheckBox chbDrukujUwagi;
    private ToolStripSeparator toolStripSeparator1;
    private DateTimePicker edTerminPlatnosci;
    private Label lbTerminPlatnosciOpis;
    private Label lbSposobPlatnosciOpis;
    private ComboBox cbSposobPlatnosciDostawa;
    private Label lbPzOpis;
    private Panel pPZ;
    private GroupBox gbPlatnosc;
    private Panel pDane;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripButton btUsun;
    private ToolStripButton btUsunWszystko;
    private Panel pBraki;
    private Label edBrakiNumer;
    private Label lbBrakiOpis;
    private ToolStripButton btImport;
    private ToolStripButton btEdytuj;
    private CheckBox chbVatExport;
    private ToolStripDropDownButton btExport;
    private ToolStripMenuItem btExportPoz;
    private ToolStripMenuItem btExportPlusow;
    private Button btHistoria;
    private ToolStripButton btRozniceDostaw;
    private Panel pDostSprMag;
    private Label edDostSprMagData;
    private Label edDostSprMagUzyt;
    private Label lbAkceptacjaMag;
    private ToolStripSeparator toolStripSeparator2;
    private ToolTip toolTip1;
    private ToolStripButton btMarzaLiniowa;
    private ToolStripSeparator toolStripSeparator4;
    private Button btAnulujSprMag;
    private ToolStripDropDownButton btCzesciowePZ;
    private ToolStripMenuItem cmiCzesciowePZ;
    private ToolStripMenuItem cmiZakonczPZ;
    private Panel pSkan;
    private Button btSzczegolySkan;
    private TextBox edKod;
    private Button btWyczyscKod;
    private Button btZatwierdzKod;
    private NumericUpDown edIloscSkan;
    private Label label3;
    private Button btArtykulSkan;
    private ToolStripDropDownButton tsbEdycjaKontroliDostawy;
    private ToolStripMenuItem cmiDostawaZgodna;
    private ToolStripMenuItem cmiDostawaNieSprawdzona;
    private ToolStripButton btSkanuj;
    private ToolStripSeparator sepSkan;
    private Button btDostawaSprawdzona;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem cmiPZSpec;
    private ToolStripButton btOtworzArtykul;
    private ToolStripButton btWydruk;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripButton btDodajSkan;
    private ToolStripSeparator toolStripSeparator7;
    private ContextMenuStrip cmsPozycja;
    private ToolStripMenuItem cmiDodajKomentarzIAkcje;
    private GroupBox gbMagazynDocelowyPwM;
    private Label label1;
    private Label lbMagazynDocelowy;
    private ToolStripDropDownButton tsbESerwis;
    private ToolStripMenuItem tsBtPrzeslijIlosci;
    private ToolStripMenuItem tsBListaBrakow;
    private ToolStripMenuItem tsBtPotwierdzDostawe;
    private ToolStripButton btAddComment;
    private ToolStripButton btnConfirmArticleDuringChecking;
    private SelroTro.Komponenty.RestrictedTextBox edNumerFakDost;
    private SelroTro.Komponenty.RestrictedTextBox edUwagi;
    private SelroTro.Komponenty.RestrictedTextBox edKsef;
    private Label lbKsefOpis;
    private bool _odswiezDokZmKursu;
    private bool _ujemnaMarza;
    private bool _zerowaCena;
    private bool _zerowaCenaReg;
    private bool _czyDokumentPwM;
    public CLKontrahent Kontrahent;
    private int UstawNaPozycji;
    private CLArtykul artWydruk;
    private bool _komis;
    private FmDostawaBezSkanMP.TrybSkanowania _trybSkanowania;
    /// <summary>
    /// Copied once from the global CLOgolne setting in Konstruktor, so a later change to that
    /// setting does not reach a form that is already open.
    /// </summary>
    private bool KontrolaDostaw_Skan;
    private ILocalServiceManager _localServiceManager;
    private IInboundService _inboundService;
    private Utility _utilityService;
    private IRestManagementClient _restClient;
    private IEService _ieService;
    private IInboundManager _inboundManager;
    private IFormHelpers _formHelpers;
    private ITableManage _tableManage;
    private OverallValidation _validation;
    private DatabaseHelper _dbHelper;
    /// <summary>
    /// Created empty in Konstruktor, so it is an empty list, not null, once construction has
    /// finished.
    /// </summary>
    private List<SelroTro.UslugiZewnetrzne.InboundWebApi.Models.TableInput> temporaryDataTableInput;
    private IBasePriceQueryService basePriceQueryService;
    /// <summary>
    /// Stays null until assigned, because none of the constructors sets it.
    /// </summary>
    private int? magazynDocelowy;
    /// <summary>
    /// The characters that the invoice number and the remarks box refuse.
    /// </summary>
    private const string znakiZabronione = "| $ ; \"";
    private Dictionary<string, InboundSupply> _inboundSupplies;

    public string ArtNazwa { get; set; }

    public short il_stron { get; set; }

    public void Konstruktor()
    {
      // InitializeComponent must come first, because every later step touches designer-created
      // controls such as cBWaluta, clvPozycje, edNumerFakDost and edUwagi.
      this.InitializeComponent();
      // _teksty is created before StworzTabelePozycji, which reads its header texts through it.
      this._teksty = new CLKomunikaty();
      this.WypelnijCombo();
      this.StworzTabelePozycji();
      this.PrzygotujFormatke();
      CLUstawieniaOkna.PrzywrocOkno(this);
      this.clvPozycje.CheckedListView = true;
      this.btDostawaSprawdzona.Text = "Dostawa sprawdzona";
      // The services are created in dependency order. InboundService and LocalServiceManager feed
      // Utility, FormHelpers feeds TableManage, and Utility with LocalServiceManager feed
      // OverallValidation and DatabaseHelper. Because this block comes after PrzygotujFormatke,
      // these fields are still unassigned while that method runs.
      this._inboundService = new InboundService();
      this._localServiceManager = new LocalServiceManager();
      this._utilityService = new Utility(this._inboundService, this._localServiceManager);
      this._formHelpers = new FormHelpers();
      this._tableManage = new TableManage(this._formHelpers);
      this._validation = new OverallValidation(this._localServiceManager, this._utilityService);
      this._dbHelper = new DatabaseHelper(this._localServiceManager, this._utilityService);
      this.KontrolaDostaw_Skan = CLOgolne.KontrolaDostaw_Skan;
      // BasePriceQueryService gets its own new ZWDostawa instance, built here and held only
      // through that service.
      this.basePriceQueryService = new BasePriceQueryService(new ZWDostawa());
      this.temporaryDataTableInput = new List<SelroTro.UslugiZewnetrzne.InboundWebApi.Models.TableInput>();
      this.edNumerFakDost.ZnakiNieprawidlowe = znakiZabronione;
      this.edUwagi.ZnakiNieprawidlowe = znakiZabronione;
    }

    /// <summary>
    /// Creates the form with no document: _dokSpId stays 0, and _komis and _czyDokumentPwM keep
    /// their default of false.
    /// </summary>
    public FmDostawaBezSkanMP()
    {
      // Field initializers have already run. These assignments reset the same flags that the other
      // constructors reset, before Konstruktor starts using the form.
      this._zerowaCenaReg = false;
      this._zerowaCena = false;
      this._ujemnaMarza = false;
      this._odswiezDokZmKursu = false;
      this._slPlatnosciGotowy = false;
      this._zmianaTerminuPlatnosci = false;
      this._pzReklamowa = false;
      this._pzZwykla = false;
      this._dokSpId = 0;
      this._fmArt = null;
      this._blokada = false;
      this.Konstruktor();
      // The mode is assigned after Konstruktor, so during Konstruktor it still holds
      // default(Tryb).
      this._trybFormatki = FmDostawaBezSkanMP.Tryb.EDYCJA_PELNA;
    }

    /// <summary>
    /// The optional flags default to false, so a call with only dokId and komis opens the document
    /// in EDYCJA_PELNA. _czyDokumentPwM keeps the PwM flag alongside the mode it selects.
    /// </summary>
    public FmDostawaBezSkanMP(int dokId, bool komis, bool czyDokumentPwM = false, bool przyjmowaniePodczasSprawdzania = false)
    {
      this._zerowaCenaReg = false;
      this._zerowaCena = false;
      this._ujemnaMarza = false;
      this._odswiezDokZmKursu = false;
      this._slPlatnosciGotowy = false;
      this._zmianaTerminuPlatnosci = false;
      this._pzReklamowa = false;
      this._pzZwykla = false;
      this._fmArt = null;
      this._blokada = false;
      this._dokSpId = 0;
      this._trybFormatki = FmDostawaBezSkanMP.Tryb.EDYCJA_PELNA;
      this._czyDokumentPwM = czyDokumentPwM;
      // Checking takes precedence over PwM. With czyDokumentPwM and przyjmowaniePodczasSprawdzania
      // both true, the mode goes from EDYCJA_PELNA to EDYCJA_PWM and then to
      // PRZYJECIE_PODCZAS_SPRAWDZANIA. With both false it stays EDYCJA_PELNA.
      if (this._czyDokumentPwM)
        this._trybFormatki = FmDostawaBezSkanMP.Tryb.EDYCJA_PWM;
      if (przyjmowaniePodczasSprawdzania)
        this._trybFormatki = FmDostawaBezSkanMP.Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA;
      this._dokSpId = dokId;
      this._komis = komis;
      // Unlike the other constructors, this one stores the mode, the document id and the komis
      // flag before Konstruktor runs, so everything Konstruktor calls already sees them.
      this.Konstruktor();
    }

    /// <summary>
    /// This constructor also opens a document, and stores art_id in UstawNaPozycji, which picks the
    /// item row to select. Unlike the other document constructor, it takes no PwM or checking
    /// flags, so the mode is always EDYCJA_PELNA.
    /// </summary>
    public FmDostawaBezSkanMP(int dokId, int art_id, bool komis)
    {
      this._zerowaCenaReg = false;
      this._zerowaCena = false;
      this._ujemnaMarza = false;
      this._odswiezDokZmKursu = false;
      this._slPlatnosciGotowy = false;
      this._zmianaTerminuPlatnosci = false;
      this._pzReklamowa = false;
      this._pzZwykla = false;
      this._dokSpId = 0;
      this._fmArt = null;
      this._blokada = false;
      // Konstruktor runs before _dokSpId, UstawNaPozycji and _komis are assigned, so during
      // Konstruktor they still hold 0, 0 and false.
      this.Konstruktor();
      this._trybFormatki = FmDostawaBezSkanMP.Tryb.EDYCJA_PELNA;
      this._dokSpId = dokId;
      this.UstawNaPozycji = art_id;
      this._komis = komis;
    }

    private void WypelnijCombo()
    {
      // Each item of the returned collection must expose Key and Value properties: Value is the
      // text shown and Key becomes SelectedValue. The BindingSource has a null data member, so it
      // binds to the collection itself.
      this.cBWaluta.DataSource = new BindingSource(Waluty.ZwrocNazwyWalut(), null);
      this.cBWaluta.DisplayMember = "Value";
      this.cBWaluta.ValueMember = "Key";
      // Payment methods are bound the same way as currencies, with Value shown and Key used as
      // SelectedValue.
      this.cbSposobPlatnosciDostawa.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
      this.cbSposobPlatnosciDostawa.DisplayMember = "Value";
      this.cbSposobPlatnosciDostawa.ValueMember = "Key";
      this._slPlatnosciGotowy = true;
    }

    private void StworzTabelePozycji()
    {
      // Columns are added by position, and the rest of the form refers to them by the index that
      // KolumnyDostawyZwroty gives. The order of these Add calls is therefore a rule: 21 columns,
      // in the order of that enum.
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(655), 50, ContentAlignment.BottomLeft);
      this.clvPozycje.Columns.Add(ProfiResource.Nazwa, 200, ContentAlignment.MiddleLeft);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleLeft);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(141), 100, ContentAlignment.MiddleLeft);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(610), 80, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(611), 100, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(243), 120, ContentAlignment.MiddleRight);
      // This header joins two message texts with a space. The two [%] headers below instead append
      // a fixed suffix to one text.
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(136) + " " + this._teksty.ZwrocTekst(189), 120, ContentAlignment.MiddleRight);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(239), 120, ContentAlignment.MiddleRight);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(241), 100, ContentAlignment.MiddleRight);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(242), 120, ContentAlignment.MiddleRight);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(435), 120, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(162) + " [%]", 120, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(357) + " [%]", 120, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(687), 100, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(ProfiResource.OpisArtykulu, 100, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(ProfiResource.RodzajArtykulu, 100, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(498), 120, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(650), 100, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(740), 100, ContentAlignment.MiddleCenter);
      this.clvPozycje.Columns.Add(this._teksty.ZwrocTekst(152), 100, ContentAlignment.MiddleCenter);
      // The Lp column has its minimum and maximum width both set to 50, which fixes its width. Its
      // sort type is Int, so values compare as numbers and 10 sorts after 9 rather than after 1.
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Lp].MinimumWidth = 50;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Lp].MaximumWidth = 50;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Lp].SortDataType = SortDataType.Int;
      // The sort type decides how a column compares its values. Alfa compares text, while Float is
      // used for quantities, prices, values, margin, deviation and minimum stock, so 2.5 sorts
      // below 10.0 instead of by its first character.
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Prefiks].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Indeks].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Nazwa].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.IloscDok].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.IloscDost].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Netto].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Wartosc].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.WartoscPLN].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.VatPLN].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.BruttoPLN].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.NumerPZ].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Marza].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Odchylenie].SortDataType = SortDataType.Float;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Lokalizacja].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.OpisArtykulu].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.RodzajTowaru].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Komentarz].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Akcja].SortDataType = SortDataType.Alfa;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.StanMinimalny].SortDataType = SortDataType.Float;
      // Rotacja is sorted as text, unlike StanMinimalny just above it, which is sorted as a
      // number.
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Rotacja].SortDataType = SortDataType.Alfa;
      // The price, value and margin columns are shown only when SprawdzUprawnienieCenZakupu
      // returns true.
      bool cenyZakupu = this.SprawdzUprawnienieCenZakupu();
      // The permission is read once in this method, and all seven columns take that single result,
      // so they are shown or hidden together. The Lp, index, name and quantity columns are not
      // affected by it.
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Netto].Visible = cenyZakupu;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Wartosc].Visible = cenyZakupu;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.WartoscPLN].Visible = cenyZakupu;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.VatPLN].Visible = cenyZakupu;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.BruttoPLN].Visible = cenyZakupu;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Odchylenie].Visible = cenyZakupu;
      this.clvPozycje.Columns[(int) KolumnyDostawyZwroty.Marza].Visible = cenyZakupu;
      // Called only after the widths, sort types and visibility above are set, so those settings
      // are already on the columns when UstawKolumny runs.
      this.clvPozycje.UstawKolumny();
    }
  }
}
