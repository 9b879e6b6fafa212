namespace SelroTro.DostawyZwroty
{
    partial class FmWlasciwosciPozycji
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmWlasciwosciPozycji));
            this.edPrefiks = new System.Windows.Forms.Label();
            this.edIndeks = new System.Windows.Forms.Label();
            this.edNazwa = new System.Windows.Forms.Label();
            this.lbCenaZak = new System.Windows.Forms.Label();
            this.lbStawkaVat = new System.Windows.Forms.Label();
            this.lbIloscDost = new System.Windows.Forms.Label();
            this.edCenaZakupu = new System.Windows.Forms.TextBox();
            this.edVat = new System.Windows.Forms.TextBox();
            this.edNetto = new System.Windows.Forms.TextBox();
            this.edWartVat = new System.Windows.Forms.TextBox();
            this.edBrutto = new System.Windows.Forms.TextBox();
            this.lbNetto = new System.Windows.Forms.Label();
            this.lbVat = new System.Windows.Forms.Label();
            this.lbBrutto = new System.Windows.Forms.Label();
            this.lbCenaZbytuNetto = new System.Windows.Forms.Label();
            this.lbCenaZbytuBrutto = new System.Windows.Forms.Label();
            this.edCenaZbytuNt = new System.Windows.Forms.TextBox();
            this.edCenaZbytuBr = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbMarzaNarzut = new System.Windows.Forms.Label();
            this.edMarzaNarzut = new System.Windows.Forms.TextBox();
            this.edIloscDostawy = new System.Windows.Forms.NumericUpDown();
            this.lbLokalizacja = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbIloscDostepna = new System.Windows.Forms.Label();
            this.edIloscDostepna = new System.Windows.Forms.Label();
            this.edLokalizacja = new System.Windows.Forms.Label();
            this.gbDaneDostawy = new System.Windows.Forms.GroupBox();
            this.edJm1 = new System.Windows.Forms.Label();
            this.edJm = new System.Windows.Forms.Label();
            this.lbIloscDok = new System.Windows.Forms.Label();
            this.edIloscDok = new System.Windows.Forms.NumericUpDown();
            this.pCenaZak = new System.Windows.Forms.Panel();
            this.lbKurs = new System.Windows.Forms.Label();
            this.cbKurs = new System.Windows.Forms.ComboBox();
            this.edWaluta = new System.Windows.Forms.Label();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.gbWartoscPozycji = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbWalDomyslna = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gbDaneArtykulu = new System.Windows.Forms.GroupBox();
            this.basePriceControll1 = new SelroTro.DostawyZwroty.Components.Dostawa.BasePriceControll();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edCenaZbytuNtPLN = new System.Windows.Forms.TextBox();
            this.edCenaZbytuBrPLN = new System.Windows.Forms.TextBox();
            this.edWalutaZb2 = new System.Windows.Forms.Label();
            this.edWalutaZb = new System.Windows.Forms.Label();
            this.pMarza = new System.Windows.Forms.Panel();
            this.tcWlasciwosciPozycji = new System.Windows.Forms.TabControl();
            this.pageDostawa = new System.Windows.Forms.TabPage();
            this.gbDaneRegeneracji = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.edRegCenaZbytuBruttoPLN = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.edRegCenaZakupuPLN = new System.Windows.Forms.TextBox();
            this.edRegCenaZbytuNettoPLN = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.edRegMarza = new System.Windows.Forms.TextBox();
            this.edRegCenaZakupu = new System.Windows.Forms.TextBox();
            this.lbRegWalutaZbytu2 = new System.Windows.Forms.Label();
            this.lbRegWalutaZbytu = new System.Windows.Forms.Label();
            this.edRegCenaZbytuNetto = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbRegWalutaZakupu = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.edRegCenaZbytuBrutto = new System.Windows.Forms.TextBox();
            this.pageZwrot = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.edFakturaDost = new System.Windows.Forms.Label();
            this.lbDokumentDost = new System.Windows.Forms.Label();
            this.edDataWystDost = new System.Windows.Forms.Label();
            this.gbWartoscPozycjiZwrot = new System.Windows.Forms.GroupBox();
            this.lbBruttoZwrot = new System.Windows.Forms.Label();
            this.lbNettoZwrot = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbVatZwrot = new System.Windows.Forms.Label();
            this.edVatZwrot = new System.Windows.Forms.TextBox();
            this.edBruttoZwrot = new System.Windows.Forms.TextBox();
            this.edNettoZwrot = new System.Windows.Forms.TextBox();
            this.lbStawkaVatZwrot = new System.Windows.Forms.Label();
            this.edWartVatZwrot = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lbDataWyst = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btWyborDostawy = new System.Windows.Forms.ToolStripButton();
            this.edDokumentDostawy = new System.Windows.Forms.Label();
            this.gbDaneDostawyZwrot = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.lbIloscZwracana = new System.Windows.Forms.Label();
            this.edIloscZwracana = new System.Windows.Forms.NumericUpDown();
            this.lbCenaZakupu = new System.Windows.Forms.Label();
            this.edCenaZwrotu = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.btHistoria = new System.Windows.Forms.Button();
            this.cbCenaOdBazowej = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.edIloscDostawy)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbDaneDostawy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIloscDok)).BeginInit();
            this.pCenaZak.SuspendLayout();
            this.gbWartoscPozycji.SuspendLayout();
            this.gbDaneArtykulu.SuspendLayout();
            this.pMarza.SuspendLayout();
            this.tcWlasciwosciPozycji.SuspendLayout();
            this.pageDostawa.SuspendLayout();
            this.gbDaneRegeneracji.SuspendLayout();
            this.pageZwrot.SuspendLayout();
            this.gbWartoscPozycjiZwrot.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbDaneDostawyZwrot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIloscZwracana)).BeginInit();
            this.SuspendLayout();
            // 
            // edPrefiks
            // 
            this.edPrefiks.AutoSize = true;
            this.edPrefiks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edPrefiks.ForeColor = System.Drawing.Color.RoyalBlue;
            this.edPrefiks.Location = new System.Drawing.Point(11, 12);
            this.edPrefiks.Name = "edPrefiks";
            this.edPrefiks.Size = new System.Drawing.Size(46, 13);
            this.edPrefiks.TabIndex = 0;
            this.edPrefiks.Text = "Prefiks";
            // 
            // edIndeks
            // 
            this.edIndeks.AutoSize = true;
            this.edIndeks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edIndeks.ForeColor = System.Drawing.Color.RoyalBlue;
            this.edIndeks.Location = new System.Drawing.Point(78, 12);
            this.edIndeks.Name = "edIndeks";
            this.edIndeks.Size = new System.Drawing.Size(45, 13);
            this.edIndeks.TabIndex = 1;
            this.edIndeks.Text = "Indeks";
            // 
            // edNazwa
            // 
            this.edNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edNazwa.ForeColor = System.Drawing.Color.RoyalBlue;
            this.edNazwa.Location = new System.Drawing.Point(10, 36);
            this.edNazwa.Name = "edNazwa";
            this.edNazwa.Size = new System.Drawing.Size(296, 32);
            this.edNazwa.TabIndex = 2;
            this.edNazwa.Text = "Nazwa";
            // 
            // lbCenaZak
            // 
            this.lbCenaZak.AutoSize = true;
            this.lbCenaZak.Location = new System.Drawing.Point(9, 3);
            this.lbCenaZak.Name = "lbCenaZak";
            this.lbCenaZak.Size = new System.Drawing.Size(70, 13);
            this.lbCenaZak.TabIndex = 3;
            this.lbCenaZak.Text = "Cena zakupu";
            // 
            // lbStawkaVat
            // 
            this.lbStawkaVat.AutoSize = true;
            this.lbStawkaVat.Location = new System.Drawing.Point(20, 29);
            this.lbStawkaVat.Name = "lbStawkaVat";
            this.lbStawkaVat.Size = new System.Drawing.Size(67, 13);
            this.lbStawkaVat.TabIndex = 4;
            this.lbStawkaVat.Text = "Stawka VAT";
            // 
            // lbIloscDost
            // 
            this.lbIloscDost.AutoSize = true;
            this.lbIloscDost.Location = new System.Drawing.Point(21, 61);
            this.lbIloscDost.Name = "lbIloscDost";
            this.lbIloscDost.Size = new System.Drawing.Size(79, 13);
            this.lbIloscDost.TabIndex = 5;
            this.lbIloscDost.Text = "Ilość w dostwie";
            // 
            // edCenaZakupu
            // 
            this.edCenaZakupu.Location = new System.Drawing.Point(100, 0);
            this.edCenaZakupu.Name = "edCenaZakupu";
            this.edCenaZakupu.Size = new System.Drawing.Size(99, 20);
            this.edCenaZakupu.TabIndex = 2;
            this.edCenaZakupu.Text = "0";
            this.edCenaZakupu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edCenaZakupu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edCenaZakupu_KeyDown);
            this.edCenaZakupu.Leave += new System.EventHandler(this.edCenaZakupu_Leave);
            // 
            // edVat
            // 
            this.edVat.Location = new System.Drawing.Point(93, 26);
            this.edVat.Name = "edVat";
            this.edVat.ReadOnly = true;
            this.edVat.Size = new System.Drawing.Size(50, 20);
            this.edVat.TabIndex = 8;
            this.edVat.TabStop = false;
            this.edVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edNetto
            // 
            this.edNetto.Location = new System.Drawing.Point(93, 54);
            this.edNetto.Name = "edNetto";
            this.edNetto.ReadOnly = true;
            this.edNetto.Size = new System.Drawing.Size(100, 20);
            this.edNetto.TabIndex = 9;
            this.edNetto.TabStop = false;
            this.edNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edNetto.TextChanged += new System.EventHandler(this.edNetto_TextChanged);
            // 
            // edWartVat
            // 
            this.edWartVat.Location = new System.Drawing.Point(93, 82);
            this.edWartVat.Name = "edWartVat";
            this.edWartVat.ReadOnly = true;
            this.edWartVat.Size = new System.Drawing.Size(100, 20);
            this.edWartVat.TabIndex = 10;
            this.edWartVat.TabStop = false;
            this.edWartVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edBrutto
            // 
            this.edBrutto.Location = new System.Drawing.Point(93, 110);
            this.edBrutto.Name = "edBrutto";
            this.edBrutto.ReadOnly = true;
            this.edBrutto.Size = new System.Drawing.Size(100, 20);
            this.edBrutto.TabIndex = 11;
            this.edBrutto.TabStop = false;
            this.edBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbNetto
            // 
            this.lbNetto.AutoSize = true;
            this.lbNetto.Location = new System.Drawing.Point(20, 57);
            this.lbNetto.Name = "lbNetto";
            this.lbNetto.Size = new System.Drawing.Size(33, 13);
            this.lbNetto.TabIndex = 4;
            this.lbNetto.Text = "Netto";
            // 
            // lbVat
            // 
            this.lbVat.AutoSize = true;
            this.lbVat.Location = new System.Drawing.Point(20, 85);
            this.lbVat.Name = "lbVat";
            this.lbVat.Size = new System.Drawing.Size(28, 13);
            this.lbVat.TabIndex = 4;
            this.lbVat.Text = "VAT";
            // 
            // lbBrutto
            // 
            this.lbBrutto.AutoSize = true;
            this.lbBrutto.Location = new System.Drawing.Point(20, 113);
            this.lbBrutto.Name = "lbBrutto";
            this.lbBrutto.Size = new System.Drawing.Size(35, 13);
            this.lbBrutto.TabIndex = 4;
            this.lbBrutto.Text = "Brutto";
            // 
            // lbCenaZbytuNetto
            // 
            this.lbCenaZbytuNetto.AutoSize = true;
            this.lbCenaZbytuNetto.Location = new System.Drawing.Point(9, 70);
            this.lbCenaZbytuNetto.Name = "lbCenaZbytuNetto";
            this.lbCenaZbytuNetto.Size = new System.Drawing.Size(87, 13);
            this.lbCenaZbytuNetto.TabIndex = 4;
            this.lbCenaZbytuNetto.Text = "Cena zbytu netto";
            // 
            // lbCenaZbytuBrutto
            // 
            this.lbCenaZbytuBrutto.AutoSize = true;
            this.lbCenaZbytuBrutto.Location = new System.Drawing.Point(9, 97);
            this.lbCenaZbytuBrutto.Name = "lbCenaZbytuBrutto";
            this.lbCenaZbytuBrutto.Size = new System.Drawing.Size(90, 13);
            this.lbCenaZbytuBrutto.TabIndex = 4;
            this.lbCenaZbytuBrutto.Text = "Cena zbytu brutto";
            // 
            // edCenaZbytuNt
            // 
            this.edCenaZbytuNt.Location = new System.Drawing.Point(106, 67);
            this.edCenaZbytuNt.Name = "edCenaZbytuNt";
            this.edCenaZbytuNt.Size = new System.Drawing.Size(81, 20);
            this.edCenaZbytuNt.TabIndex = 0;
            this.edCenaZbytuNt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edCenaZbytuNt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edCenaZbytuNt_KeyDown);
            this.edCenaZbytuNt.Leave += new System.EventHandler(this.edCenaZbytuNt_Leave);
            // 
            // edCenaZbytuBr
            // 
            this.edCenaZbytuBr.Location = new System.Drawing.Point(106, 95);
            this.edCenaZbytuBr.Name = "edCenaZbytuBr";
            this.edCenaZbytuBr.Size = new System.Drawing.Size(81, 20);
            this.edCenaZbytuBr.TabIndex = 1;
            this.edCenaZbytuBr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edCenaZbytuBr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edCenaZbytuBr_KeyDown);
            this.edCenaZbytuBr.Leave += new System.EventHandler(this.edCenaZbytuBr_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(118, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(15, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "%";
            // 
            // lbMarzaNarzut
            // 
            this.lbMarzaNarzut.AutoSize = true;
            this.lbMarzaNarzut.Location = new System.Drawing.Point(4, 6);
            this.lbMarzaNarzut.Name = "lbMarzaNarzut";
            this.lbMarzaNarzut.Size = new System.Drawing.Size(36, 13);
            this.lbMarzaNarzut.TabIndex = 4;
            this.lbMarzaNarzut.Text = "Marża";
            // 
            // edMarzaNarzut
            // 
            this.edMarzaNarzut.Location = new System.Drawing.Point(65, 3);
            this.edMarzaNarzut.Name = "edMarzaNarzut";
            this.edMarzaNarzut.Size = new System.Drawing.Size(51, 20);
            this.edMarzaNarzut.TabIndex = 1;
            this.edMarzaNarzut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edMarzaNarzut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edMarza_KeyDown);
            this.edMarzaNarzut.Leave += new System.EventHandler(this.edMarza_Leave);
            // 
            // edIloscDostawy
            // 
            this.edIloscDostawy.DecimalPlaces = 2;
            this.edIloscDostawy.Location = new System.Drawing.Point(112, 59);
            this.edIloscDostawy.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.edIloscDostawy.Name = "edIloscDostawy";
            this.edIloscDostawy.Size = new System.Drawing.Size(99, 20);
            this.edIloscDostawy.TabIndex = 1;
            this.edIloscDostawy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edIloscDostawy.ValueChanged += new System.EventHandler(this.edIlosc_ValueChanged);
            this.edIloscDostawy.Enter += new System.EventHandler(this.edIlosc_Enter);
            // 
            // lbLokalizacja
            // 
            this.lbLokalizacja.AutoSize = true;
            this.lbLokalizacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbLokalizacja.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbLokalizacja.Location = new System.Drawing.Point(329, 12);
            this.lbLokalizacja.Name = "lbLokalizacja";
            this.lbLokalizacja.Size = new System.Drawing.Size(79, 13);
            this.lbLokalizacja.TabIndex = 1;
            this.lbLokalizacja.Text = "Lokalizacja :";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel1.Controls.Add(this.lbIloscDostepna);
            this.panel1.Controls.Add(this.edIloscDostepna);
            this.panel1.Controls.Add(this.edPrefiks);
            this.panel1.Controls.Add(this.edIndeks);
            this.panel1.Controls.Add(this.edNazwa);
            this.panel1.Controls.Add(this.edLokalizacja);
            this.panel1.Controls.Add(this.lbLokalizacja);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 72);
            this.panel1.TabIndex = 13;
            // 
            // lbIloscDostepna
            // 
            this.lbIloscDostepna.AutoSize = true;
            this.lbIloscDostepna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbIloscDostepna.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbIloscDostepna.Location = new System.Drawing.Point(329, 36);
            this.lbIloscDostepna.Name = "lbIloscDostepna";
            this.lbIloscDostepna.Size = new System.Drawing.Size(99, 13);
            this.lbIloscDostepna.TabIndex = 3;
            this.lbIloscDostepna.Text = "Dostępna ilość :";
            this.lbIloscDostepna.Visible = false;
            // 
            // edIloscDostepna
            // 
            this.edIloscDostepna.AutoSize = true;
            this.edIloscDostepna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edIloscDostepna.ForeColor = System.Drawing.Color.RoyalBlue;
            this.edIloscDostepna.Location = new System.Drawing.Point(443, 36);
            this.edIloscDostepna.Name = "edIloscDostepna";
            this.edIloscDostepna.Size = new System.Drawing.Size(14, 13);
            this.edIloscDostepna.TabIndex = 3;
            this.edIloscDostepna.Text = "0";
            this.edIloscDostepna.Visible = false;
            // 
            // edLokalizacja
            // 
            this.edLokalizacja.AutoSize = true;
            this.edLokalizacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edLokalizacja.ForeColor = System.Drawing.Color.RoyalBlue;
            this.edLokalizacja.Location = new System.Drawing.Point(414, 12);
            this.edLokalizacja.Name = "edLokalizacja";
            this.edLokalizacja.Size = new System.Drawing.Size(71, 13);
            this.edLokalizacja.TabIndex = 1;
            this.edLokalizacja.Text = "Lokalizacja";
            // 
            // gbDaneDostawy
            // 
            this.gbDaneDostawy.Controls.Add(this.edJm1);
            this.gbDaneDostawy.Controls.Add(this.edJm);
            this.gbDaneDostawy.Controls.Add(this.lbIloscDok);
            this.gbDaneDostawy.Controls.Add(this.lbIloscDost);
            this.gbDaneDostawy.Controls.Add(this.edIloscDok);
            this.gbDaneDostawy.Controls.Add(this.edIloscDostawy);
            this.gbDaneDostawy.Controls.Add(this.pCenaZak);
            this.gbDaneDostawy.Location = new System.Drawing.Point(7, 11);
            this.gbDaneDostawy.Name = "gbDaneDostawy";
            this.gbDaneDostawy.Size = new System.Drawing.Size(269, 154);
            this.gbDaneDostawy.TabIndex = 0;
            this.gbDaneDostawy.TabStop = false;
            this.gbDaneDostawy.Text = "Dane dostawy";
            // 
            // edJm1
            // 
            this.edJm1.AutoSize = true;
            this.edJm1.Location = new System.Drawing.Point(222, 61);
            this.edJm1.Name = "edJm1";
            this.edJm1.Size = new System.Drawing.Size(17, 13);
            this.edJm1.TabIndex = 6;
            this.edJm1.Text = "jm";
            // 
            // edJm
            // 
            this.edJm.AutoSize = true;
            this.edJm.Location = new System.Drawing.Point(222, 34);
            this.edJm.Name = "edJm";
            this.edJm.Size = new System.Drawing.Size(17, 13);
            this.edJm.TabIndex = 6;
            this.edJm.Text = "jm";
            // 
            // lbIloscDok
            // 
            this.lbIloscDok.AutoSize = true;
            this.lbIloscDok.Location = new System.Drawing.Point(21, 31);
            this.lbIloscDok.Name = "lbIloscDok";
            this.lbIloscDok.Size = new System.Drawing.Size(68, 13);
            this.lbIloscDok.TabIndex = 5;
            this.lbIloscDok.Text = "Ilość na dok.";
            // 
            // edIloscDok
            // 
            this.edIloscDok.DecimalPlaces = 2;
            this.edIloscDok.Location = new System.Drawing.Point(112, 29);
            this.edIloscDok.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.edIloscDok.Name = "edIloscDok";
            this.edIloscDok.Size = new System.Drawing.Size(99, 20);
            this.edIloscDok.TabIndex = 0;
            this.edIloscDok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edIloscDok.ValueChanged += new System.EventHandler(this.edIloscDok_ValueChanged);
            this.edIloscDok.Enter += new System.EventHandler(this.edIlosc_Enter);
            // 
            // pCenaZak
            // 
            this.pCenaZak.Controls.Add(this.lbKurs);
            this.pCenaZak.Controls.Add(this.cbKurs);
            this.pCenaZak.Controls.Add(this.edCenaZakupu);
            this.pCenaZak.Controls.Add(this.edWaluta);
            this.pCenaZak.Controls.Add(this.lbCenaZak);
            this.pCenaZak.Location = new System.Drawing.Point(12, 87);
            this.pCenaZak.Name = "pCenaZak";
            this.pCenaZak.Size = new System.Drawing.Size(238, 49);
            this.pCenaZak.TabIndex = 7;
            // 
            // lbKurs
            // 
            this.lbKurs.AutoSize = true;
            this.lbKurs.Location = new System.Drawing.Point(36, 26);
            this.lbKurs.Name = "lbKurs";
            this.lbKurs.Size = new System.Drawing.Size(51, 13);
            this.lbKurs.TabIndex = 9;
            this.lbKurs.Text = "po Kursie";
            // 
            // cbKurs
            // 
            this.cbKurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKurs.FormattingEnabled = true;
            this.cbKurs.Location = new System.Drawing.Point(124, 22);
            this.cbKurs.Name = "cbKurs";
            this.cbKurs.Size = new System.Drawing.Size(75, 21);
            this.cbKurs.TabIndex = 8;
            this.cbKurs.SelectedIndexChanged += new System.EventHandler(this.cbKurs_SelectedIndexChanged);
            // 
            // edWaluta
            // 
            this.edWaluta.AutoSize = true;
            this.edWaluta.Location = new System.Drawing.Point(210, 3);
            this.edWaluta.Name = "edWaluta";
            this.edWaluta.Size = new System.Drawing.Size(28, 13);
            this.edWaluta.TabIndex = 4;
            this.edWaluta.Text = "PLN";
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(474, 576);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 6;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(391, 576);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 5;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // gbWartoscPozycji
            // 
            this.gbWartoscPozycji.Controls.Add(this.lbBrutto);
            this.gbWartoscPozycji.Controls.Add(this.lbNetto);
            this.gbWartoscPozycji.Controls.Add(this.label13);
            this.gbWartoscPozycji.Controls.Add(this.label2);
            this.gbWartoscPozycji.Controls.Add(this.lbWalDomyslna);
            this.gbWartoscPozycji.Controls.Add(this.lbVat);
            this.gbWartoscPozycji.Controls.Add(this.edVat);
            this.gbWartoscPozycji.Controls.Add(this.edBrutto);
            this.gbWartoscPozycji.Controls.Add(this.edNetto);
            this.gbWartoscPozycji.Controls.Add(this.lbStawkaVat);
            this.gbWartoscPozycji.Controls.Add(this.edWartVat);
            this.gbWartoscPozycji.Controls.Add(this.label19);
            this.gbWartoscPozycji.Location = new System.Drawing.Point(282, 11);
            this.gbWartoscPozycji.Name = "gbWartoscPozycji";
            this.gbWartoscPozycji.Size = new System.Drawing.Size(241, 154);
            this.gbWartoscPozycji.TabIndex = 3;
            this.gbWartoscPozycji.TabStop = false;
            this.gbWartoscPozycji.Text = "Wartość pozycji";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(202, 85);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 13);
            this.label13.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "%";
            // 
            // lbWalDomyslna
            // 
            this.lbWalDomyslna.AutoSize = true;
            this.lbWalDomyslna.Location = new System.Drawing.Point(202, 57);
            this.lbWalDomyslna.Name = "lbWalDomyslna";
            this.lbWalDomyslna.Size = new System.Drawing.Size(0, 13);
            this.lbWalDomyslna.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(202, 113);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(0, 13);
            this.label19.TabIndex = 4;
            // 
            // gbDaneArtykulu
            // 
            this.gbDaneArtykulu.Controls.Add(this.cbCenaOdBazowej);
            this.gbDaneArtykulu.Controls.Add(this.basePriceControll1);
            this.gbDaneArtykulu.Controls.Add(this.label3);
            this.gbDaneArtykulu.Controls.Add(this.label4);
            this.gbDaneArtykulu.Controls.Add(this.edCenaZbytuNtPLN);
            this.gbDaneArtykulu.Controls.Add(this.edCenaZbytuBrPLN);
            this.gbDaneArtykulu.Controls.Add(this.edWalutaZb2);
            this.gbDaneArtykulu.Controls.Add(this.edWalutaZb);
            this.gbDaneArtykulu.Controls.Add(this.edCenaZbytuNt);
            this.gbDaneArtykulu.Controls.Add(this.lbCenaZbytuBrutto);
            this.gbDaneArtykulu.Controls.Add(this.lbCenaZbytuNetto);
            this.gbDaneArtykulu.Controls.Add(this.edCenaZbytuBr);
            this.gbDaneArtykulu.Controls.Add(this.pMarza);
            this.gbDaneArtykulu.Location = new System.Drawing.Point(9, 171);
            this.gbDaneArtykulu.Name = "gbDaneArtykulu";
            this.gbDaneArtykulu.Size = new System.Drawing.Size(514, 137);
            this.gbDaneArtykulu.TabIndex = 2;
            this.gbDaneArtykulu.TabStop = false;
            this.gbDaneArtykulu.Text = "Dane Artykułu";
            // 
            // basePriceControll1
            // 
            this.basePriceControll1.Location = new System.Drawing.Point(6, 18);
            this.basePriceControll1.Name = "basePriceControll1";
            this.basePriceControll1.Size = new System.Drawing.Size(219, 43);
            this.basePriceControll1.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(303, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "PLN";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(303, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "PLN";
            // 
            // edCenaZbytuNtPLN
            // 
            this.edCenaZbytuNtPLN.Location = new System.Drawing.Point(220, 67);
            this.edCenaZbytuNtPLN.Name = "edCenaZbytuNtPLN";
            this.edCenaZbytuNtPLN.ReadOnly = true;
            this.edCenaZbytuNtPLN.Size = new System.Drawing.Size(81, 20);
            this.edCenaZbytuNtPLN.TabIndex = 10;
            this.edCenaZbytuNtPLN.TabStop = false;
            this.edCenaZbytuNtPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edCenaZbytuBrPLN
            // 
            this.edCenaZbytuBrPLN.Location = new System.Drawing.Point(220, 95);
            this.edCenaZbytuBrPLN.Name = "edCenaZbytuBrPLN";
            this.edCenaZbytuBrPLN.ReadOnly = true;
            this.edCenaZbytuBrPLN.Size = new System.Drawing.Size(81, 20);
            this.edCenaZbytuBrPLN.TabIndex = 11;
            this.edCenaZbytuBrPLN.TabStop = false;
            this.edCenaZbytuBrPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edWalutaZb2
            // 
            this.edWalutaZb2.AutoSize = true;
            this.edWalutaZb2.Location = new System.Drawing.Point(189, 98);
            this.edWalutaZb2.Name = "edWalutaZb2";
            this.edWalutaZb2.Size = new System.Drawing.Size(28, 13);
            this.edWalutaZb2.TabIndex = 4;
            this.edWalutaZb2.Text = "PLN";
            // 
            // edWalutaZb
            // 
            this.edWalutaZb.AutoSize = true;
            this.edWalutaZb.Location = new System.Drawing.Point(189, 70);
            this.edWalutaZb.Name = "edWalutaZb";
            this.edWalutaZb.Size = new System.Drawing.Size(28, 13);
            this.edWalutaZb.TabIndex = 4;
            this.edWalutaZb.Text = "PLN";
            // 
            // pMarza
            // 
            this.pMarza.Controls.Add(this.lbMarzaNarzut);
            this.pMarza.Controls.Add(this.edMarzaNarzut);
            this.pMarza.Controls.Add(this.label14);
            this.pMarza.Location = new System.Drawing.Point(368, 65);
            this.pMarza.Name = "pMarza";
            this.pMarza.Size = new System.Drawing.Size(134, 28);
            this.pMarza.TabIndex = 15;
            // 
            // tcWlasciwosciPozycji
            // 
            this.tcWlasciwosciPozycji.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcWlasciwosciPozycji.Controls.Add(this.pageDostawa);
            this.tcWlasciwosciPozycji.Controls.Add(this.pageZwrot);
            this.tcWlasciwosciPozycji.Location = new System.Drawing.Point(12, 90);
            this.tcWlasciwosciPozycji.Name = "tcWlasciwosciPozycji";
            this.tcWlasciwosciPozycji.SelectedIndex = 0;
            this.tcWlasciwosciPozycji.Size = new System.Drawing.Size(541, 480);
            this.tcWlasciwosciPozycji.TabIndex = 14;
            // 
            // pageDostawa
            // 
            this.pageDostawa.Controls.Add(this.gbDaneRegeneracji);
            this.pageDostawa.Controls.Add(this.gbWartoscPozycji);
            this.pageDostawa.Controls.Add(this.gbDaneArtykulu);
            this.pageDostawa.Controls.Add(this.gbDaneDostawy);
            this.pageDostawa.Location = new System.Drawing.Point(4, 22);
            this.pageDostawa.Name = "pageDostawa";
            this.pageDostawa.Padding = new System.Windows.Forms.Padding(3);
            this.pageDostawa.Size = new System.Drawing.Size(533, 454);
            this.pageDostawa.TabIndex = 0;
            this.pageDostawa.Text = "Szczegóły pozycji dostawy";
            this.pageDostawa.UseVisualStyleBackColor = true;
            // 
            // gbDaneRegeneracji
            // 
            this.gbDaneRegeneracji.Controls.Add(this.label6);
            this.gbDaneRegeneracji.Controls.Add(this.edRegCenaZbytuBruttoPLN);
            this.gbDaneRegeneracji.Controls.Add(this.label17);
            this.gbDaneRegeneracji.Controls.Add(this.label18);
            this.gbDaneRegeneracji.Controls.Add(this.edRegCenaZakupuPLN);
            this.gbDaneRegeneracji.Controls.Add(this.edRegCenaZbytuNettoPLN);
            this.gbDaneRegeneracji.Controls.Add(this.label11);
            this.gbDaneRegeneracji.Controls.Add(this.label12);
            this.gbDaneRegeneracji.Controls.Add(this.edRegMarza);
            this.gbDaneRegeneracji.Controls.Add(this.edRegCenaZakupu);
            this.gbDaneRegeneracji.Controls.Add(this.lbRegWalutaZbytu2);
            this.gbDaneRegeneracji.Controls.Add(this.lbRegWalutaZbytu);
            this.gbDaneRegeneracji.Controls.Add(this.edRegCenaZbytuNetto);
            this.gbDaneRegeneracji.Controls.Add(this.label5);
            this.gbDaneRegeneracji.Controls.Add(this.lbRegWalutaZakupu);
            this.gbDaneRegeneracji.Controls.Add(this.label7);
            this.gbDaneRegeneracji.Controls.Add(this.label8);
            this.gbDaneRegeneracji.Controls.Add(this.edRegCenaZbytuBrutto);
            this.gbDaneRegeneracji.Location = new System.Drawing.Point(9, 314);
            this.gbDaneRegeneracji.Name = "gbDaneRegeneracji";
            this.gbDaneRegeneracji.Size = new System.Drawing.Size(515, 119);
            this.gbDaneRegeneracji.TabIndex = 5;
            this.gbDaneRegeneracji.TabStop = false;
            this.gbDaneRegeneracji.Text = "Wkład regeneracyjny";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(303, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "PLN";
            // 
            // edRegCenaZbytuBruttoPLN
            // 
            this.edRegCenaZbytuBruttoPLN.Location = new System.Drawing.Point(220, 84);
            this.edRegCenaZbytuBruttoPLN.Name = "edRegCenaZbytuBruttoPLN";
            this.edRegCenaZbytuBruttoPLN.ReadOnly = true;
            this.edRegCenaZbytuBruttoPLN.Size = new System.Drawing.Size(81, 20);
            this.edRegCenaZbytuBruttoPLN.TabIndex = 21;
            this.edRegCenaZbytuBruttoPLN.TabStop = false;
            this.edRegCenaZbytuBruttoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(303, 59);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(28, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "PLN";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(303, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "PLN";
            // 
            // edRegCenaZakupuPLN
            // 
            this.edRegCenaZakupuPLN.Location = new System.Drawing.Point(220, 28);
            this.edRegCenaZakupuPLN.Name = "edRegCenaZakupuPLN";
            this.edRegCenaZakupuPLN.ReadOnly = true;
            this.edRegCenaZakupuPLN.Size = new System.Drawing.Size(81, 20);
            this.edRegCenaZakupuPLN.TabIndex = 17;
            this.edRegCenaZakupuPLN.TabStop = false;
            this.edRegCenaZakupuPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edRegCenaZbytuNettoPLN
            // 
            this.edRegCenaZbytuNettoPLN.Location = new System.Drawing.Point(220, 56);
            this.edRegCenaZbytuNettoPLN.Name = "edRegCenaZbytuNettoPLN";
            this.edRegCenaZbytuNettoPLN.ReadOnly = true;
            this.edRegCenaZbytuNettoPLN.Size = new System.Drawing.Size(81, 20);
            this.edRegCenaZbytuNettoPLN.TabIndex = 18;
            this.edRegCenaZbytuNettoPLN.TabStop = false;
            this.edRegCenaZbytuNettoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(488, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "%";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(372, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Marża";
            // 
            // edRegMarza
            // 
            this.edRegMarza.Location = new System.Drawing.Point(435, 31);
            this.edRegMarza.Name = "edRegMarza";
            this.edRegMarza.Size = new System.Drawing.Size(51, 20);
            this.edRegMarza.TabIndex = 8;
            this.edRegMarza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edRegMarza.Leave += new System.EventHandler(this.edRegMarza_Leave);
            // 
            // edRegCenaZakupu
            // 
            this.edRegCenaZakupu.Location = new System.Drawing.Point(106, 28);
            this.edRegCenaZakupu.Name = "edRegCenaZakupu";
            this.edRegCenaZakupu.Size = new System.Drawing.Size(81, 20);
            this.edRegCenaZakupu.TabIndex = 7;
            this.edRegCenaZakupu.TabStop = false;
            this.edRegCenaZakupu.Text = "0";
            this.edRegCenaZakupu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edRegCenaZakupu.Leave += new System.EventHandler(this.edRegCenaZakupu_Leave);
            // 
            // lbRegWalutaZbytu2
            // 
            this.lbRegWalutaZbytu2.AutoSize = true;
            this.lbRegWalutaZbytu2.Location = new System.Drawing.Point(189, 88);
            this.lbRegWalutaZbytu2.Name = "lbRegWalutaZbytu2";
            this.lbRegWalutaZbytu2.Size = new System.Drawing.Size(28, 13);
            this.lbRegWalutaZbytu2.TabIndex = 4;
            this.lbRegWalutaZbytu2.Text = "PLN";
            // 
            // lbRegWalutaZbytu
            // 
            this.lbRegWalutaZbytu.AutoSize = true;
            this.lbRegWalutaZbytu.Location = new System.Drawing.Point(189, 59);
            this.lbRegWalutaZbytu.Name = "lbRegWalutaZbytu";
            this.lbRegWalutaZbytu.Size = new System.Drawing.Size(28, 13);
            this.lbRegWalutaZbytu.TabIndex = 4;
            this.lbRegWalutaZbytu.Text = "PLN";
            // 
            // edRegCenaZbytuNetto
            // 
            this.edRegCenaZbytuNetto.Location = new System.Drawing.Point(106, 56);
            this.edRegCenaZbytuNetto.Name = "edRegCenaZbytuNetto";
            this.edRegCenaZbytuNetto.Size = new System.Drawing.Size(81, 20);
            this.edRegCenaZbytuNetto.TabIndex = 0;
            this.edRegCenaZbytuNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edRegCenaZbytuNetto.Leave += new System.EventHandler(this.edRegCenaZbytuNetto_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Cena zakupu";
            // 
            // lbRegWalutaZakupu
            // 
            this.lbRegWalutaZakupu.AutoSize = true;
            this.lbRegWalutaZakupu.Location = new System.Drawing.Point(189, 31);
            this.lbRegWalutaZakupu.Name = "lbRegWalutaZakupu";
            this.lbRegWalutaZakupu.Size = new System.Drawing.Size(28, 13);
            this.lbRegWalutaZakupu.TabIndex = 4;
            this.lbRegWalutaZakupu.Text = "AAA";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Cena zbytu brutto";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Cena zbytu netto";
            // 
            // edRegCenaZbytuBrutto
            // 
            this.edRegCenaZbytuBrutto.Location = new System.Drawing.Point(106, 84);
            this.edRegCenaZbytuBrutto.Name = "edRegCenaZbytuBrutto";
            this.edRegCenaZbytuBrutto.Size = new System.Drawing.Size(81, 20);
            this.edRegCenaZbytuBrutto.TabIndex = 1;
            this.edRegCenaZbytuBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edRegCenaZbytuBrutto.Leave += new System.EventHandler(this.edRegCenaZbytuBrutto_Leave);
            // 
            // pageZwrot
            // 
            this.pageZwrot.Controls.Add(this.label1);
            this.pageZwrot.Controls.Add(this.edFakturaDost);
            this.pageZwrot.Controls.Add(this.lbDokumentDost);
            this.pageZwrot.Controls.Add(this.edDataWystDost);
            this.pageZwrot.Controls.Add(this.gbWartoscPozycjiZwrot);
            this.pageZwrot.Controls.Add(this.lbDataWyst);
            this.pageZwrot.Controls.Add(this.toolStrip1);
            this.pageZwrot.Controls.Add(this.edDokumentDostawy);
            this.pageZwrot.Controls.Add(this.gbDaneDostawyZwrot);
            this.pageZwrot.Location = new System.Drawing.Point(4, 22);
            this.pageZwrot.Name = "pageZwrot";
            this.pageZwrot.Padding = new System.Windows.Forms.Padding(3);
            this.pageZwrot.Size = new System.Drawing.Size(533, 454);
            this.pageZwrot.TabIndex = 1;
            this.pageZwrot.Text = "Szczegóły pozycji zwrotu";
            this.pageZwrot.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Faktura dostawcy :";
            // 
            // edFakturaDost
            // 
            this.edFakturaDost.AutoSize = true;
            this.edFakturaDost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edFakturaDost.ForeColor = System.Drawing.Color.Blue;
            this.edFakturaDost.Location = new System.Drawing.Point(149, 79);
            this.edFakturaDost.Name = "edFakturaDost";
            this.edFakturaDost.Size = new System.Drawing.Size(32, 13);
            this.edFakturaDost.TabIndex = 8;
            this.edFakturaDost.Text = "brak";
            // 
            // lbDokumentDost
            // 
            this.lbDokumentDost.AutoSize = true;
            this.lbDokumentDost.Location = new System.Drawing.Point(29, 54);
            this.lbDokumentDost.Name = "lbDokumentDost";
            this.lbDokumentDost.Size = new System.Drawing.Size(98, 13);
            this.lbDokumentDost.TabIndex = 6;
            this.lbDokumentDost.Text = "Doument dostawy :";
            // 
            // edDataWystDost
            // 
            this.edDataWystDost.AutoSize = true;
            this.edDataWystDost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edDataWystDost.ForeColor = System.Drawing.Color.Blue;
            this.edDataWystDost.Location = new System.Drawing.Point(149, 104);
            this.edDataWystDost.Name = "edDataWystDost";
            this.edDataWystDost.Size = new System.Drawing.Size(32, 13);
            this.edDataWystDost.TabIndex = 6;
            this.edDataWystDost.Text = "brak";
            // 
            // gbWartoscPozycjiZwrot
            // 
            this.gbWartoscPozycjiZwrot.Controls.Add(this.lbBruttoZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.lbNettoZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.label15);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.label20);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.label21);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.lbVatZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.edVatZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.edBruttoZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.edNettoZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.lbStawkaVatZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.edWartVatZwrot);
            this.gbWartoscPozycjiZwrot.Controls.Add(this.label25);
            this.gbWartoscPozycjiZwrot.Location = new System.Drawing.Point(288, 6);
            this.gbWartoscPozycjiZwrot.Name = "gbWartoscPozycjiZwrot";
            this.gbWartoscPozycjiZwrot.Size = new System.Drawing.Size(239, 220);
            this.gbWartoscPozycjiZwrot.TabIndex = 5;
            this.gbWartoscPozycjiZwrot.TabStop = false;
            this.gbWartoscPozycjiZwrot.Text = "Wartość pozycji";
            // 
            // lbBruttoZwrot
            // 
            this.lbBruttoZwrot.AutoSize = true;
            this.lbBruttoZwrot.Location = new System.Drawing.Point(19, 132);
            this.lbBruttoZwrot.Name = "lbBruttoZwrot";
            this.lbBruttoZwrot.Size = new System.Drawing.Size(35, 13);
            this.lbBruttoZwrot.TabIndex = 4;
            this.lbBruttoZwrot.Text = "Brutto";
            // 
            // lbNettoZwrot
            // 
            this.lbNettoZwrot.AutoSize = true;
            this.lbNettoZwrot.Location = new System.Drawing.Point(19, 76);
            this.lbNettoZwrot.Name = "lbNettoZwrot";
            this.lbNettoZwrot.Size = new System.Drawing.Size(33, 13);
            this.lbNettoZwrot.TabIndex = 4;
            this.lbNettoZwrot.Text = "Netto";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(201, 98);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 13);
            this.label15.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(154, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(15, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "%";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(201, 70);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(0, 13);
            this.label21.TabIndex = 4;
            // 
            // lbVatZwrot
            // 
            this.lbVatZwrot.AutoSize = true;
            this.lbVatZwrot.Location = new System.Drawing.Point(19, 104);
            this.lbVatZwrot.Name = "lbVatZwrot";
            this.lbVatZwrot.Size = new System.Drawing.Size(28, 13);
            this.lbVatZwrot.TabIndex = 4;
            this.lbVatZwrot.Text = "VAT";
            // 
            // edVatZwrot
            // 
            this.edVatZwrot.Location = new System.Drawing.Point(92, 45);
            this.edVatZwrot.Name = "edVatZwrot";
            this.edVatZwrot.ReadOnly = true;
            this.edVatZwrot.Size = new System.Drawing.Size(50, 20);
            this.edVatZwrot.TabIndex = 8;
            this.edVatZwrot.TabStop = false;
            this.edVatZwrot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edBruttoZwrot
            // 
            this.edBruttoZwrot.Location = new System.Drawing.Point(92, 129);
            this.edBruttoZwrot.Name = "edBruttoZwrot";
            this.edBruttoZwrot.ReadOnly = true;
            this.edBruttoZwrot.Size = new System.Drawing.Size(100, 20);
            this.edBruttoZwrot.TabIndex = 11;
            this.edBruttoZwrot.TabStop = false;
            this.edBruttoZwrot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edNettoZwrot
            // 
            this.edNettoZwrot.Location = new System.Drawing.Point(92, 73);
            this.edNettoZwrot.Name = "edNettoZwrot";
            this.edNettoZwrot.ReadOnly = true;
            this.edNettoZwrot.Size = new System.Drawing.Size(100, 20);
            this.edNettoZwrot.TabIndex = 9;
            this.edNettoZwrot.TabStop = false;
            this.edNettoZwrot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbStawkaVatZwrot
            // 
            this.lbStawkaVatZwrot.AutoSize = true;
            this.lbStawkaVatZwrot.Location = new System.Drawing.Point(19, 48);
            this.lbStawkaVatZwrot.Name = "lbStawkaVatZwrot";
            this.lbStawkaVatZwrot.Size = new System.Drawing.Size(67, 13);
            this.lbStawkaVatZwrot.TabIndex = 4;
            this.lbStawkaVatZwrot.Text = "Stawka VAT";
            // 
            // edWartVatZwrot
            // 
            this.edWartVatZwrot.Location = new System.Drawing.Point(92, 101);
            this.edWartVatZwrot.Name = "edWartVatZwrot";
            this.edWartVatZwrot.ReadOnly = true;
            this.edWartVatZwrot.Size = new System.Drawing.Size(100, 20);
            this.edWartVatZwrot.TabIndex = 10;
            this.edWartVatZwrot.TabStop = false;
            this.edWartVatZwrot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(201, 126);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(0, 13);
            this.label25.TabIndex = 4;
            // 
            // lbDataWyst
            // 
            this.lbDataWyst.AutoSize = true;
            this.lbDataWyst.Location = new System.Drawing.Point(29, 104);
            this.lbDataWyst.Name = "lbDataWyst";
            this.lbDataWyst.Size = new System.Drawing.Size(96, 13);
            this.lbDataWyst.TabIndex = 6;
            this.lbDataWyst.Text = "Data wystawienia :";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btWyborDostawy});
            this.toolStrip1.Location = new System.Drawing.Point(7, 10);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(276, 28);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btWyborDostawy
            // 
            this.btWyborDostawy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btWyborDostawy.Image = ((System.Drawing.Image)(resources.GetObject("btWyborDostawy.Image")));
            this.btWyborDostawy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btWyborDostawy.Name = "btWyborDostawy";
            this.btWyborDostawy.Size = new System.Drawing.Size(23, 25);
            this.btWyborDostawy.Text = "Wybór dostawy";
            this.btWyborDostawy.Click += new System.EventHandler(this.btWyborDostawy_Click);
            // 
            // edDokumentDostawy
            // 
            this.edDokumentDostawy.AutoSize = true;
            this.edDokumentDostawy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edDokumentDostawy.ForeColor = System.Drawing.Color.Blue;
            this.edDokumentDostawy.Location = new System.Drawing.Point(149, 54);
            this.edDokumentDostawy.Name = "edDokumentDostawy";
            this.edDokumentDostawy.Size = new System.Drawing.Size(32, 13);
            this.edDokumentDostawy.TabIndex = 6;
            this.edDokumentDostawy.Text = "brak";
            // 
            // gbDaneDostawyZwrot
            // 
            this.gbDaneDostawyZwrot.Controls.Add(this.label27);
            this.gbDaneDostawyZwrot.Controls.Add(this.lbIloscZwracana);
            this.gbDaneDostawyZwrot.Controls.Add(this.edIloscZwracana);
            this.gbDaneDostawyZwrot.Controls.Add(this.lbCenaZakupu);
            this.gbDaneDostawyZwrot.Controls.Add(this.edCenaZwrotu);
            this.gbDaneDostawyZwrot.Controls.Add(this.label31);
            this.gbDaneDostawyZwrot.Location = new System.Drawing.Point(13, 132);
            this.gbDaneDostawyZwrot.Name = "gbDaneDostawyZwrot";
            this.gbDaneDostawyZwrot.Size = new System.Drawing.Size(269, 94);
            this.gbDaneDostawyZwrot.TabIndex = 4;
            this.gbDaneDostawyZwrot.TabStop = false;
            this.gbDaneDostawyZwrot.Text = "Dane dostawy";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(221, 32);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 13);
            this.label27.TabIndex = 6;
            this.label27.Text = "jm";
            // 
            // lbIloscZwracana
            // 
            this.lbIloscZwracana.AutoSize = true;
            this.lbIloscZwracana.Location = new System.Drawing.Point(20, 29);
            this.lbIloscZwracana.Name = "lbIloscZwracana";
            this.lbIloscZwracana.Size = new System.Drawing.Size(81, 13);
            this.lbIloscZwracana.TabIndex = 5;
            this.lbIloscZwracana.Text = "Ilość do zwrotu.";
            // 
            // edIloscZwracana
            // 
            this.edIloscZwracana.DecimalPlaces = 2;
            this.edIloscZwracana.Location = new System.Drawing.Point(111, 27);
            this.edIloscZwracana.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edIloscZwracana.Name = "edIloscZwracana";
            this.edIloscZwracana.Size = new System.Drawing.Size(99, 20);
            this.edIloscZwracana.TabIndex = 0;
            this.edIloscZwracana.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edIloscZwracana.ValueChanged += new System.EventHandler(this.edIloscZwracana_ValueChanged);
            this.edIloscZwracana.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edIloscZwracana_KeyDown);
            // 
            // lbCenaZakupu
            // 
            this.lbCenaZakupu.AutoSize = true;
            this.lbCenaZakupu.Location = new System.Drawing.Point(20, 56);
            this.lbCenaZakupu.Name = "lbCenaZakupu";
            this.lbCenaZakupu.Size = new System.Drawing.Size(70, 13);
            this.lbCenaZakupu.TabIndex = 3;
            this.lbCenaZakupu.Text = "Cena zakupu";
            // 
            // edCenaZwrotu
            // 
            this.edCenaZwrotu.Location = new System.Drawing.Point(111, 53);
            this.edCenaZwrotu.Name = "edCenaZwrotu";
            this.edCenaZwrotu.ReadOnly = true;
            this.edCenaZwrotu.Size = new System.Drawing.Size(99, 20);
            this.edCenaZwrotu.TabIndex = 2;
            this.edCenaZwrotu.TabStop = false;
            this.edCenaZwrotu.Text = "0";
            this.edCenaZwrotu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(221, 56);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(0, 13);
            this.label31.TabIndex = 4;
            // 
            // btHistoria
            // 
            this.btHistoria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btHistoria.Location = new System.Drawing.Point(12, 576);
            this.btHistoria.Name = "btHistoria";
            this.btHistoria.Size = new System.Drawing.Size(115, 23);
            this.btHistoria.TabIndex = 15;
            this.btHistoria.Text = "Dziennik zmian";
            this.btHistoria.UseVisualStyleBackColor = true;
            this.btHistoria.Click += new System.EventHandler(this.btHistoria_Click);
            // 
            // cbCenaOdBazowej
            // 
            this.cbCenaOdBazowej.AutoSize = true;
            this.cbCenaOdBazowej.Location = new System.Drawing.Point(303, 42);
            this.cbCenaOdBazowej.Name = "cbCenaOdBazowej";
            this.cbCenaOdBazowej.Size = new System.Drawing.Size(205, 17);
            this.cbCenaOdBazowej.TabIndex = 24;
            this.cbCenaOdBazowej.Text = "Wylicz narzut/marżę od ceny bazowej";
            this.cbCenaOdBazowej.UseVisualStyleBackColor = true;
            this.cbCenaOdBazowej.CheckedChanged += new System.EventHandler(this.cbCenaOdBazowej_CheckedChanged);
            // 
            // FmWlasciwosciPozycji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 611);
            this.ControlBox = false;
            this.Controls.Add(this.btHistoria);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tcWlasciwosciPozycji);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWlasciwosciPozycji";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Właściwości pozycji";
            this.Load += new System.EventHandler(this.FmWlasciwosciPozycji_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmWlasciwosciPozycji_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.edIloscDostawy)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbDaneDostawy.ResumeLayout(false);
            this.gbDaneDostawy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIloscDok)).EndInit();
            this.pCenaZak.ResumeLayout(false);
            this.pCenaZak.PerformLayout();
            this.gbWartoscPozycji.ResumeLayout(false);
            this.gbWartoscPozycji.PerformLayout();
            this.gbDaneArtykulu.ResumeLayout(false);
            this.gbDaneArtykulu.PerformLayout();
            this.pMarza.ResumeLayout(false);
            this.pMarza.PerformLayout();
            this.tcWlasciwosciPozycji.ResumeLayout(false);
            this.pageDostawa.ResumeLayout(false);
            this.gbDaneRegeneracji.ResumeLayout(false);
            this.gbDaneRegeneracji.PerformLayout();
            this.pageZwrot.ResumeLayout(false);
            this.pageZwrot.PerformLayout();
            this.gbWartoscPozycjiZwrot.ResumeLayout(false);
            this.gbWartoscPozycjiZwrot.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbDaneDostawyZwrot.ResumeLayout(false);
            this.gbDaneDostawyZwrot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIloscZwracana)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label edPrefiks;
        private System.Windows.Forms.Label edIndeks;
        private System.Windows.Forms.Label edNazwa;
        private System.Windows.Forms.Label lbCenaZak;
        private System.Windows.Forms.Label lbStawkaVat;
        private System.Windows.Forms.Label lbIloscDost;
        private System.Windows.Forms.TextBox edCenaZakupu;
        private System.Windows.Forms.TextBox edVat;
        private System.Windows.Forms.TextBox edNetto;
        private System.Windows.Forms.TextBox edWartVat;
        private System.Windows.Forms.TextBox edBrutto;
        private System.Windows.Forms.Label lbNetto;
        private System.Windows.Forms.Label lbVat;
        private System.Windows.Forms.Label lbBrutto;
        private System.Windows.Forms.Label lbCenaZbytuNetto;
        private System.Windows.Forms.Label lbCenaZbytuBrutto;
        private System.Windows.Forms.TextBox edCenaZbytuNt;
        private System.Windows.Forms.TextBox edCenaZbytuBr;
        private System.Windows.Forms.Label lbWalDomyslna;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbMarzaNarzut;
        private System.Windows.Forms.TextBox edMarzaNarzut;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown edIloscDostawy;
        private System.Windows.Forms.Label edWaluta;
        private System.Windows.Forms.Label lbLokalizacja;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label edLokalizacja;
        private System.Windows.Forms.GroupBox gbDaneDostawy;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.GroupBox gbWartoscPozycji;
        private System.Windows.Forms.GroupBox gbDaneArtykulu;
        private System.Windows.Forms.Label edWalutaZb2;
        private System.Windows.Forms.Label edWalutaZb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbIloscDok;
        private System.Windows.Forms.Label edJm1;
        private System.Windows.Forms.Label edJm;
        private System.Windows.Forms.TabControl tcWlasciwosciPozycji;
        private System.Windows.Forms.TabPage pageDostawa;
        private System.Windows.Forms.TabPage pageZwrot;
        private System.Windows.Forms.GroupBox gbWartoscPozycjiZwrot;
        private System.Windows.Forms.Label lbBruttoZwrot;
        private System.Windows.Forms.Label lbNettoZwrot;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbVatZwrot;
        private System.Windows.Forms.TextBox edVatZwrot;
        private System.Windows.Forms.TextBox edBruttoZwrot;
        private System.Windows.Forms.TextBox edNettoZwrot;
        private System.Windows.Forms.Label lbStawkaVatZwrot;
        private System.Windows.Forms.TextBox edWartVatZwrot;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox gbDaneDostawyZwrot;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbIloscZwracana;
        private System.Windows.Forms.NumericUpDown edIloscZwracana;
        private System.Windows.Forms.Label lbCenaZakupu;
        private System.Windows.Forms.TextBox edCenaZwrotu;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label edDataWystDost;
        private System.Windows.Forms.Label edDokumentDostawy;
        private System.Windows.Forms.Label lbDataWyst;
        private System.Windows.Forms.Label lbDokumentDost;
        private System.Windows.Forms.Label lbIloscDostepna;
        private System.Windows.Forms.Label edIloscDostepna;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btWyborDostawy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label edFakturaDost;
        private System.Windows.Forms.GroupBox gbDaneRegeneracji;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox edRegMarza;
        private System.Windows.Forms.TextBox edRegCenaZakupu;
        private System.Windows.Forms.Label lbRegWalutaZbytu2;
        private System.Windows.Forms.Label lbRegWalutaZbytu;
        private System.Windows.Forms.TextBox edRegCenaZbytuNetto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbRegWalutaZakupu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox edRegCenaZbytuBrutto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox edCenaZbytuNtPLN;
        private System.Windows.Forms.TextBox edCenaZbytuBrPLN;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox edRegCenaZbytuBruttoPLN;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox edRegCenaZakupuPLN;
        private System.Windows.Forms.TextBox edRegCenaZbytuNettoPLN;
        private System.Windows.Forms.Panel pCenaZak;
        private System.Windows.Forms.Panel pMarza;
        private System.Windows.Forms.NumericUpDown edIloscDok;
        private System.Windows.Forms.Label lbKurs;
        private System.Windows.Forms.ComboBox cbKurs;
        private System.Windows.Forms.Button btHistoria;
        private SelroTro.DostawyZwroty.Components.Dostawa.BasePriceControll basePriceControll1;
        private System.Windows.Forms.CheckBox cbCenaOdBazowej;
    }
}
