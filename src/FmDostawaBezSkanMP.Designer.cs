namespace SelroTro.DostawyZwroty
{
	partial class FmDostawaBezSkanMP
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmDostawaBezSkanMP));
			btAnuluj = new System.Windows.Forms.Button();
			btZapisz = new System.Windows.Forms.Button();
			tcDostawyZwroty = new System.Windows.Forms.TabControl();
			pageDostawa = new System.Windows.Forms.TabPage();
			pSkan = new System.Windows.Forms.Panel();
			btSzczegolySkan = new System.Windows.Forms.Button();
			edKod = new System.Windows.Forms.TextBox();
			btWyczyscKod = new System.Windows.Forms.Button();
			btZatwierdzKod = new System.Windows.Forms.Button();
			edIloscSkan = new System.Windows.Forms.NumericUpDown();
			label3 = new System.Windows.Forms.Label();
			btArtykulSkan = new System.Windows.Forms.Button();
			edData = new System.Windows.Forms.Label();
			lbDataWystDok = new System.Windows.Forms.Label();
			gbDokZak = new System.Windows.Forms.GroupBox();
			lbNumerOpis = new System.Windows.Forms.Label();
			lbWartoscOpis = new System.Windows.Forms.Label();
			lbDataFaktOpis = new System.Windows.Forms.Label();
			edDataWyst = new System.Windows.Forms.DateTimePicker();
			edWartosc = new System.Windows.Forms.TextBox();
			pDane = new System.Windows.Forms.Panel();
			chbDrukujUwagi = new System.Windows.Forms.CheckBox();
			chbVatExport = new System.Windows.Forms.CheckBox();
			gbDostawa = new System.Windows.Forms.GroupBox();
			panel3 = new System.Windows.Forms.Panel();
			edBruttoPLN = new System.Windows.Forms.TextBox();
			edVatPLN = new System.Windows.Forms.TextBox();
			edNettoPLN = new System.Windows.Forms.TextBox();
			edNettoWal = new System.Windows.Forms.TextBox();
			edIlosc = new System.Windows.Forms.TextBox();
			edLiczbaPozycji = new System.Windows.Forms.TextBox();
			lbNettoPLNOpis = new System.Windows.Forms.Label();
			lbBruttoPLNOpis = new System.Windows.Forms.Label();
			lbLiczbaPozycjiOpis = new System.Windows.Forms.Label();
			lbVatPLNOpis = new System.Windows.Forms.Label();
			lbIloscOpis = new System.Windows.Forms.Label();
			lbNettoWalOpis = new System.Windows.Forms.Label();
			cmsPozycja = new System.Windows.Forms.ContextMenuStrip(components);
			pDostSprMag = new System.Windows.Forms.Panel();
			btAnulujSprMag = new System.Windows.Forms.Button();
			edDostSprMagData = new System.Windows.Forms.Label();
			edDostSprMagUzyt = new System.Windows.Forms.Label();
			lbAkceptacjaMag = new System.Windows.Forms.Label();
			lbUwagi = new System.Windows.Forms.Label();
			gbPlatnosc = new System.Windows.Forms.GroupBox();
			lbSposobPlatnosciOpis = new System.Windows.Forms.Label();
			lbTerminPlatnosciOpis = new System.Windows.Forms.Label();
			edTerminPlatnosci = new System.Windows.Forms.DateTimePicker();
			cbSposobPlatnosciDostawa = new System.Windows.Forms.ComboBox();
			pPZ = new System.Windows.Forms.Panel();
			lbPzOpis = new System.Windows.Forms.Label();
			pBraki = new System.Windows.Forms.Panel();
			edBrakiNumer = new System.Windows.Forms.Label();
			lbBrakiOpis = new System.Windows.Forms.Label();
			gbMagazynDocelowyPwM = new System.Windows.Forms.GroupBox();
			gbWaluta = new System.Windows.Forms.GroupBox();
			lbKursOpis = new System.Windows.Forms.Label();
			lbTabelaOpis = new System.Windows.Forms.Label();
			lbWalutaOpis = new System.Windows.Forms.Label();
			edKurs = new System.Windows.Forms.Label();
			edTabela = new System.Windows.Forms.Label();
			cBWaluta = new System.Windows.Forms.ComboBox();
			cmiDodajKomentarzIAkcje = new System.Windows.Forms.ToolStripMenuItem();
			toolStrip1 = new System.Windows.Forms.ToolStrip();
			btKontrahent = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			btArtykul = new System.Windows.Forms.ToolStripButton();
			btEdytuj = new System.Windows.Forms.ToolStripButton();
			btUsun = new System.Windows.Forms.ToolStripButton();
			btUsunWszystko = new System.Windows.Forms.ToolStripButton();
			btOtworzArtykul = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			btImport = new System.Windows.Forms.ToolStripButton();
			btExport = new System.Windows.Forms.ToolStripDropDownButton();
			btExportPoz = new System.Windows.Forms.ToolStripMenuItem();
			btExportPlusow = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			btMarzaLiniowa = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			btRozniceDostaw = new System.Windows.Forms.ToolStripButton();
			tsbEdycjaKontroliDostawy = new System.Windows.Forms.ToolStripDropDownButton();
			cmiDostawaZgodna = new System.Windows.Forms.ToolStripMenuItem();
			cmiDostawaNieSprawdzona = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			btSkanuj = new System.Windows.Forms.ToolStripButton();
			btDodajSkan = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			btWydruk = new System.Windows.Forms.ToolStripButton();
			sepSkan = new System.Windows.Forms.ToolStripSeparator();
			btnConfirmArticleDuringChecking = new System.Windows.Forms.ToolStripButton();
			btCzesciowePZ = new System.Windows.Forms.ToolStripDropDownButton();
			cmiCzesciowePZ = new System.Windows.Forms.ToolStripMenuItem();
			cmiZakonczPZ = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			cmiPZSpec = new System.Windows.Forms.ToolStripMenuItem();
			tsbESerwis = new System.Windows.Forms.ToolStripDropDownButton();
			tsBListaBrakow = new System.Windows.Forms.ToolStripMenuItem();
			tsBtPrzeslijIlosci = new System.Windows.Forms.ToolStripMenuItem();
			tsBtPotwierdzDostawe = new System.Windows.Forms.ToolStripMenuItem();
			btAddComment = new System.Windows.Forms.ToolStripButton();
			btHistoria = new System.Windows.Forms.Button();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			btDostawaSprawdzona = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			lbMagazynDocelowy = new System.Windows.Forms.Label();
			lbKsefOpis = new System.Windows.Forms.Label();
			edNumerFakDost = new Komponenty.RestrictedTextBox();
			edKsef = new Komponenty.RestrictedTextBox();
			edUwagi = new Komponenty.RestrictedTextBox();
			filtrPozycji = new Komponenty.TreeList.FilterTextBox();
			clvPozycje = new Komponenty.TreeList.ContainerListView();
			containerListViewColumnHeader4 = new Komponenty.TreeList.ContainerListViewColumnHeader();
			containerListViewColumnHeader5 = new Komponenty.TreeList.ContainerListViewColumnHeader();
			containerListViewColumnHeader6 = new Komponenty.TreeList.ContainerListViewColumnHeader();
			containerListViewColumnHeader7 = new Komponenty.TreeList.ContainerListViewColumnHeader();
			containerListViewColumnHeader8 = new Komponenty.TreeList.ContainerListViewColumnHeader();
			tcDostawyZwroty.SuspendLayout();
			pageDostawa.SuspendLayout();
			pSkan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)edIloscSkan).BeginInit();
			gbDokZak.SuspendLayout();
			pDane.SuspendLayout();
			gbDostawa.SuspendLayout();
			panel3.SuspendLayout();
			pDostSprMag.SuspendLayout();
			gbPlatnosc.SuspendLayout();
			pPZ.SuspendLayout();
			pBraki.SuspendLayout();
			gbWaluta.SuspendLayout();
			toolStrip1.SuspendLayout();
			SuspendLayout();
			// 
			// btAnuluj
			// 
			btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btAnuluj.Location = new System.Drawing.Point(1181, 665);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.TabIndex = 5;
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
			// 
			// btZapisz
			// 
			btZapisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btZapisz.Location = new System.Drawing.Point(1100, 665);
			btZapisz.Name = "btZapisz";
			btZapisz.Size = new System.Drawing.Size(75, 23);
			btZapisz.TabIndex = 4;
			btZapisz.Text = "Zapisz";
			btZapisz.UseVisualStyleBackColor = true;
			btZapisz.Click += new System.EventHandler(btZapisz_Click);
			// 
			// tcDostawyZwroty
			// 
			tcDostawyZwroty.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tcDostawyZwroty.Controls.Add(pageDostawa);
			tcDostawyZwroty.Location = new System.Drawing.Point(6, 35);
			tcDostawyZwroty.Name = "tcDostawyZwroty";
			tcDostawyZwroty.SelectedIndex = 0;
			tcDostawyZwroty.Size = new System.Drawing.Size(1250, 621);
			tcDostawyZwroty.TabIndex = 37;
			// 
			// pageDostawa
			// 
			pageDostawa.Controls.Add(edKsef);
			pageDostawa.Controls.Add(lbKsefOpis);
			pageDostawa.Controls.Add(pSkan);
			pageDostawa.Controls.Add(edData);
			pageDostawa.Controls.Add(lbDataWystDok);
			pageDostawa.Controls.Add(gbDokZak);
			pageDostawa.Controls.Add(pDane);
			pageDostawa.Controls.Add(gbPlatnosc);
			pageDostawa.Controls.Add(pPZ);
			pageDostawa.Controls.Add(pBraki);
			pageDostawa.Controls.Add(gbMagazynDocelowyPwM);
			pageDostawa.Controls.Add(gbWaluta);
			pageDostawa.Location = new System.Drawing.Point(4, 22);
			pageDostawa.Name = "pageDostawa";
			pageDostawa.Padding = new System.Windows.Forms.Padding(3);
			pageDostawa.Size = new System.Drawing.Size(1242, 595);
			pageDostawa.TabIndex = 1;
			pageDostawa.Text = "Dostawa";
			pageDostawa.UseVisualStyleBackColor = true;
			// 
			// pSkan
			// 
			pSkan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pSkan.BackColor = System.Drawing.Color.LemonChiffon;
			pSkan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pSkan.Controls.Add(btSzczegolySkan);
			pSkan.Controls.Add(edKod);
			pSkan.Controls.Add(btWyczyscKod);
			pSkan.Controls.Add(btZatwierdzKod);
			pSkan.Controls.Add(edIloscSkan);
			pSkan.Controls.Add(label3);
			pSkan.Controls.Add(btArtykulSkan);
			pSkan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			pSkan.Location = new System.Drawing.Point(6, 116);
			pSkan.Name = "pSkan";
			pSkan.Size = new System.Drawing.Size(1226, 92);
			pSkan.TabIndex = 58;
			// 
			// btSzczegolySkan
			// 
			btSzczegolySkan.Location = new System.Drawing.Point(137, 61);
			btSzczegolySkan.Name = "btSzczegolySkan";
			btSzczegolySkan.Size = new System.Drawing.Size(127, 23);
			btSzczegolySkan.TabIndex = 24;
			btSzczegolySkan.Text = "Szczegóły skanowania";
			btSzczegolySkan.UseVisualStyleBackColor = true;
			btSzczegolySkan.Click += new System.EventHandler(btSzczegolySkan_Click);
			// 
			// edKod
			// 
			edKod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			edKod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			edKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edKod.Location = new System.Drawing.Point(137, 9);
			edKod.MaxLength = 16;
			edKod.Name = "edKod";
			edKod.Size = new System.Drawing.Size(951, 44);
			edKod.TabIndex = 1;
			edKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			edKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edKod_KeyPress);
			// 
			// btWyczyscKod
			// 
			btWyczyscKod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btWyczyscKod.Location = new System.Drawing.Point(932, 61);
			btWyczyscKod.Name = "btWyczyscKod";
			btWyczyscKod.Size = new System.Drawing.Size(75, 23);
			btWyczyscKod.TabIndex = 3;
			btWyczyscKod.Text = "Wyczyść";
			btWyczyscKod.UseVisualStyleBackColor = true;
			btWyczyscKod.Click += new System.EventHandler(btWyczyscKod_Click);
			// 
			// btZatwierdzKod
			// 
			btZatwierdzKod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btZatwierdzKod.Location = new System.Drawing.Point(1013, 61);
			btZatwierdzKod.Name = "btZatwierdzKod";
			btZatwierdzKod.Size = new System.Drawing.Size(75, 23);
			btZatwierdzKod.TabIndex = 2;
			btZatwierdzKod.Text = "Zatwierdź";
			btZatwierdzKod.UseVisualStyleBackColor = true;
			btZatwierdzKod.Click += new System.EventHandler(btZatwierdzKod_Click);
			// 
			// edIloscSkan
			// 
			edIloscSkan.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edIloscSkan.Location = new System.Drawing.Point(15, 9);
			edIloscSkan.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			edIloscSkan.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			edIloscSkan.Name = "edIloscSkan";
			edIloscSkan.Size = new System.Drawing.Size(91, 44);
			edIloscSkan.TabIndex = 0;
			edIloscSkan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			edIloscSkan.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			label3.Location = new System.Drawing.Point(107, 22);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(27, 31);
			label3.TabIndex = 6;
			label3.Text = "x";
			// 
			// btArtykulSkan
			// 
			btArtykulSkan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btArtykulSkan.Image = (System.Drawing.Image)resources.GetObject("btArtykulSkan.Image");
			btArtykulSkan.Location = new System.Drawing.Point(1094, 9);
			btArtykulSkan.Name = "btArtykulSkan";
			btArtykulSkan.Size = new System.Drawing.Size(49, 44);
			btArtykulSkan.TabIndex = 7;
			btArtykulSkan.UseVisualStyleBackColor = true;
			btArtykulSkan.Click += new System.EventHandler(btArtykulSkan_Click);
			// 
			// edData
			// 
			edData.AutoSize = true;
			edData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			edData.ForeColor = System.Drawing.Color.Blue;
			edData.Location = new System.Drawing.Point(647, 95);
			edData.Name = "edData";
			edData.Size = new System.Drawing.Size(32, 13);
			edData.TabIndex = 9;
			edData.Text = "data";
			// 
			// lbDataWystDok
			// 
			lbDataWystDok.AutoSize = true;
			lbDataWystDok.Location = new System.Drawing.Point(516, 95);
			lbDataWystDok.Name = "lbDataWystDok";
			lbDataWystDok.Size = new System.Drawing.Size(88, 13);
			lbDataWystDok.TabIndex = 4;
			lbDataWystDok.Text = "data wystawienia";
			// 
			// gbDokZak
			// 
			gbDokZak.Controls.Add(lbNumerOpis);
			gbDokZak.Controls.Add(lbWartoscOpis);
			gbDokZak.Controls.Add(lbDataFaktOpis);
			gbDokZak.Controls.Add(edNumerFakDost);
			gbDokZak.Controls.Add(edDataWyst);
			gbDokZak.Controls.Add(edWartosc);
			gbDokZak.Location = new System.Drawing.Point(6, 6);
			gbDokZak.Name = "gbDokZak";
			gbDokZak.Size = new System.Drawing.Size(287, 104);
			gbDokZak.TabIndex = 1;
			gbDokZak.TabStop = false;
			gbDokZak.Text = "Dokument zakupu";
			// 
			// lbNumerOpis
			// 
			lbNumerOpis.AutoSize = true;
			lbNumerOpis.Location = new System.Drawing.Point(14, 23);
			lbNumerOpis.Name = "lbNumerOpis";
			lbNumerOpis.Size = new System.Drawing.Size(41, 13);
			lbNumerOpis.TabIndex = 3;
			lbNumerOpis.Text = "Numer ";
			// 
			// lbWartoscOpis
			// 
			lbWartoscOpis.AutoSize = true;
			lbWartoscOpis.Location = new System.Drawing.Point(14, 75);
			lbWartoscOpis.Name = "lbWartoscOpis";
			lbWartoscOpis.Size = new System.Drawing.Size(44, 13);
			lbWartoscOpis.TabIndex = 3;
			lbWartoscOpis.Text = "wartosc";
			// 
			// lbDataFaktOpis
			// 
			lbDataFaktOpis.AutoSize = true;
			lbDataFaktOpis.Location = new System.Drawing.Point(14, 49);
			lbDataFaktOpis.Name = "lbDataFaktOpis";
			lbDataFaktOpis.Size = new System.Drawing.Size(63, 13);
			lbDataFaktOpis.TabIndex = 6;
			lbDataFaktOpis.Text = "data faktury";
			// 
			// edDataWyst
			// 
			edDataWyst.Location = new System.Drawing.Point(136, 46);
			edDataWyst.Name = "edDataWyst";
			edDataWyst.Size = new System.Drawing.Size(129, 20);
			edDataWyst.TabIndex = 1;
			edDataWyst.ValueChanged += new System.EventHandler(edDataWyst_ValueChanged);
			edDataWyst.Enter += new System.EventHandler(edDataWyst_Enter);
			// 
			// edWartosc
			// 
			edWartosc.Location = new System.Drawing.Point(167, 72);
			edWartosc.Name = "edWartosc";
			edWartosc.Size = new System.Drawing.Size(98, 20);
			edWartosc.TabIndex = 2;
			edWartosc.Text = "0";
			edWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edWartosc.Leave += new System.EventHandler(edWartosc_TextChanged);
			// 
			// pDane
			// 
			pDane.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pDane.Controls.Add(edUwagi);
			pDane.Controls.Add(chbDrukujUwagi);
			pDane.Controls.Add(chbVatExport);
			pDane.Controls.Add(gbDostawa);
			pDane.Controls.Add(lbUwagi);
			pDane.Location = new System.Drawing.Point(3, 210);
			pDane.Name = "pDane";
			pDane.Size = new System.Drawing.Size(1236, 382);
			pDane.TabIndex = 55;
			// 
			// chbDrukujUwagi
			// 
			chbDrukujUwagi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			chbDrukujUwagi.AutoSize = true;
			chbDrukujUwagi.Location = new System.Drawing.Point(98, 284);
			chbDrukujUwagi.Name = "chbDrukujUwagi";
			chbDrukujUwagi.Size = new System.Drawing.Size(86, 17);
			chbDrukujUwagi.TabIndex = 44;
			chbDrukujUwagi.TabStop = false;
			chbDrukujUwagi.Text = "drukuj uwagi";
			chbDrukujUwagi.UseVisualStyleBackColor = true;
			// 
			// chbVatExport
			// 
			chbVatExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			chbVatExport.AutoCheck = false;
			chbVatExport.AutoSize = true;
			chbVatExport.Location = new System.Drawing.Point(1119, 288);
			chbVatExport.Name = "chbVatExport";
			chbVatExport.Size = new System.Drawing.Size(103, 17);
			chbVatExport.TabIndex = 45;
			chbVatExport.TabStop = false;
			chbVatExport.Text = "Stawka VAT 0%";
			chbVatExport.UseVisualStyleBackColor = true;
			chbVatExport.CheckedChanged += new System.EventHandler(chbVatExport_CheckedChanged);
			chbVatExport.Click += new System.EventHandler(chbVatExport_Click);
			// 
			// gbDostawa
			// 
			gbDostawa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			gbDostawa.Controls.Add(panel3);
			gbDostawa.Controls.Add(filtrPozycji);
			gbDostawa.Controls.Add(clvPozycje);
			gbDostawa.Controls.Add(pDostSprMag);
			gbDostawa.Location = new System.Drawing.Point(3, 5);
			gbDostawa.Name = "gbDostawa";
			gbDostawa.Size = new System.Drawing.Size(1226, 271);
			gbDostawa.TabIndex = 0;
			gbDostawa.TabStop = false;
			// 
			// panel3
			// 
			panel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			panel3.BackColor = System.Drawing.Color.LightGray;
			panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			panel3.Controls.Add(edBruttoPLN);
			panel3.Controls.Add(edVatPLN);
			panel3.Controls.Add(edNettoPLN);
			panel3.Controls.Add(edNettoWal);
			panel3.Controls.Add(edIlosc);
			panel3.Controls.Add(edLiczbaPozycji);
			panel3.Controls.Add(lbNettoPLNOpis);
			panel3.Controls.Add(lbBruttoPLNOpis);
			panel3.Controls.Add(lbLiczbaPozycjiOpis);
			panel3.Controls.Add(lbVatPLNOpis);
			panel3.Controls.Add(lbIloscOpis);
			panel3.Controls.Add(lbNettoWalOpis);
			panel3.Location = new System.Drawing.Point(6, 229);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(1214, 36);
			panel3.TabIndex = 9;
			// 
			// edBruttoPLN
			// 
			edBruttoPLN.BackColor = System.Drawing.Color.LightGray;
			edBruttoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edBruttoPLN.ForeColor = System.Drawing.Color.Blue;
			edBruttoPLN.Location = new System.Drawing.Point(792, 6);
			edBruttoPLN.Name = "edBruttoPLN";
			edBruttoPLN.ReadOnly = true;
			edBruttoPLN.Size = new System.Drawing.Size(80, 20);
			edBruttoPLN.TabIndex = 29;
			edBruttoPLN.TabStop = false;
			edBruttoPLN.Text = "0";
			edBruttoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edVatPLN
			// 
			edVatPLN.BackColor = System.Drawing.Color.LightGray;
			edVatPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edVatPLN.ForeColor = System.Drawing.Color.Blue;
			edVatPLN.Location = new System.Drawing.Point(633, 6);
			edVatPLN.Name = "edVatPLN";
			edVatPLN.ReadOnly = true;
			edVatPLN.Size = new System.Drawing.Size(80, 20);
			edVatPLN.TabIndex = 28;
			edVatPLN.TabStop = false;
			edVatPLN.Text = "0";
			edVatPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edNettoPLN
			// 
			edNettoPLN.BackColor = System.Drawing.Color.LightGray;
			edNettoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edNettoPLN.ForeColor = System.Drawing.Color.Blue;
			edNettoPLN.Location = new System.Drawing.Point(476, 6);
			edNettoPLN.Name = "edNettoPLN";
			edNettoPLN.ReadOnly = true;
			edNettoPLN.Size = new System.Drawing.Size(80, 20);
			edNettoPLN.TabIndex = 27;
			edNettoPLN.TabStop = false;
			edNettoPLN.Text = "0";
			edNettoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edNettoWal
			// 
			edNettoWal.BackColor = System.Drawing.Color.LightGray;
			edNettoWal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edNettoWal.ForeColor = System.Drawing.Color.Blue;
			edNettoWal.Location = new System.Drawing.Point(322, 6);
			edNettoWal.Name = "edNettoWal";
			edNettoWal.ReadOnly = true;
			edNettoWal.Size = new System.Drawing.Size(80, 20);
			edNettoWal.TabIndex = 26;
			edNettoWal.TabStop = false;
			edNettoWal.Text = "0";
			edNettoWal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edNettoWal.TextChanged += new System.EventHandler(edWartosc_TextChanged);
			// 
			// edIlosc
			// 
			edIlosc.BackColor = System.Drawing.Color.LightGray;
			edIlosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edIlosc.ForeColor = System.Drawing.Color.Blue;
			edIlosc.Location = new System.Drawing.Point(202, 6);
			edIlosc.Name = "edIlosc";
			edIlosc.ReadOnly = true;
			edIlosc.Size = new System.Drawing.Size(54, 20);
			edIlosc.TabIndex = 25;
			edIlosc.TabStop = false;
			edIlosc.Text = "0";
			edIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edLiczbaPozycji
			// 
			edLiczbaPozycji.BackColor = System.Drawing.Color.LightGray;
			edLiczbaPozycji.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			edLiczbaPozycji.ForeColor = System.Drawing.Color.Blue;
			edLiczbaPozycji.Location = new System.Drawing.Point(86, 7);
			edLiczbaPozycji.Name = "edLiczbaPozycji";
			edLiczbaPozycji.ReadOnly = true;
			edLiczbaPozycji.Size = new System.Drawing.Size(54, 20);
			edLiczbaPozycji.TabIndex = 24;
			edLiczbaPozycji.TabStop = false;
			edLiczbaPozycji.Text = "0";
			edLiczbaPozycji.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbNettoPLNOpis
			// 
			lbNettoPLNOpis.AutoSize = true;
			lbNettoPLNOpis.Location = new System.Drawing.Point(419, 10);
			lbNettoPLNOpis.Name = "lbNettoPLNOpis";
			lbNettoPLNOpis.Size = new System.Drawing.Size(51, 13);
			lbNettoPLNOpis.TabIndex = 20;
			lbNettoPLNOpis.Text = "netto pln:";
			// 
			// lbBruttoPLNOpis
			// 
			lbBruttoPLNOpis.AutoSize = true;
			lbBruttoPLNOpis.Location = new System.Drawing.Point(732, 9);
			lbBruttoPLNOpis.Name = "lbBruttoPLNOpis";
			lbBruttoPLNOpis.Size = new System.Drawing.Size(54, 13);
			lbBruttoPLNOpis.TabIndex = 23;
			lbBruttoPLNOpis.Text = "brutto pln:";
			// 
			// lbLiczbaPozycjiOpis
			// 
			lbLiczbaPozycjiOpis.AutoSize = true;
			lbLiczbaPozycjiOpis.Location = new System.Drawing.Point(8, 9);
			lbLiczbaPozycjiOpis.Name = "lbLiczbaPozycjiOpis";
			lbLiczbaPozycjiOpis.Size = new System.Drawing.Size(72, 13);
			lbLiczbaPozycjiOpis.TabIndex = 18;
			lbLiczbaPozycjiOpis.Text = "liczba pozycji:";
			// 
			// lbVatPLNOpis
			// 
			lbVatPLNOpis.AutoSize = true;
			lbVatPLNOpis.Location = new System.Drawing.Point(585, 9);
			lbVatPLNOpis.Name = "lbVatPLNOpis";
			lbVatPLNOpis.Size = new System.Drawing.Size(42, 13);
			lbVatPLNOpis.TabIndex = 22;
			lbVatPLNOpis.Text = "vat pln:";
			// 
			// lbIloscOpis
			// 
			lbIloscOpis.AutoSize = true;
			lbIloscOpis.Location = new System.Drawing.Point(164, 9);
			lbIloscOpis.Name = "lbIloscOpis";
			lbIloscOpis.Size = new System.Drawing.Size(32, 13);
			lbIloscOpis.TabIndex = 19;
			lbIloscOpis.Text = "Ilość:";
			// 
			// lbNettoWalOpis
			// 
			lbNettoWalOpis.AutoSize = true;
			lbNettoWalOpis.Location = new System.Drawing.Point(265, 9);
			lbNettoWalOpis.Name = "lbNettoWalOpis";
			lbNettoWalOpis.Size = new System.Drawing.Size(49, 13);
			lbNettoWalOpis.TabIndex = 21;
			lbNettoWalOpis.Text = "netto eur";
			// 
			// cmsPozycja
			// 
			cmsPozycja.ImageScalingSize = new System.Drawing.Size(20, 20);
			cmsPozycja.Name = "cmsPozycja";
			cmsPozycja.Size = new System.Drawing.Size(61, 4);
			// 
			// pDostSprMag
			// 
			pDostSprMag.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			pDostSprMag.BackColor = System.Drawing.Color.LemonChiffon;
			pDostSprMag.Controls.Add(btAnulujSprMag);
			pDostSprMag.Controls.Add(edDostSprMagData);
			pDostSprMag.Controls.Add(edDostSprMagUzyt);
			pDostSprMag.Controls.Add(lbAkceptacjaMag);
			pDostSprMag.Location = new System.Drawing.Point(792, 8);
			pDostSprMag.Name = "pDostSprMag";
			pDostSprMag.Size = new System.Drawing.Size(434, 30);
			pDostSprMag.TabIndex = 57;
			pDostSprMag.Visible = false;
			// 
			// btAnulujSprMag
			// 
			btAnulujSprMag.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btAnulujSprMag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btAnulujSprMag.Image = (System.Drawing.Image)resources.GetObject("btAnulujSprMag.Image");
			btAnulujSprMag.Location = new System.Drawing.Point(403, 0);
			btAnulujSprMag.Name = "btAnulujSprMag";
			btAnulujSprMag.Size = new System.Drawing.Size(31, 30);
			btAnulujSprMag.TabIndex = 43;
			btAnulujSprMag.UseVisualStyleBackColor = true;
			btAnulujSprMag.Click += new System.EventHandler(btAnulujSprMag_Click);
			// 
			// edDostSprMagData
			// 
			edDostSprMagData.AutoSize = true;
			edDostSprMagData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			edDostSprMagData.ForeColor = System.Drawing.Color.MediumBlue;
			edDostSprMagData.Location = new System.Drawing.Point(154, 8);
			edDostSprMagData.Name = "edDostSprMagData";
			edDostSprMagData.Size = new System.Drawing.Size(71, 13);
			edDostSprMagData.TabIndex = 54;
			edDostSprMagData.Text = "2012-01-01";
			// 
			// edDostSprMagUzyt
			// 
			edDostSprMagUzyt.AutoSize = true;
			edDostSprMagUzyt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			edDostSprMagUzyt.ForeColor = System.Drawing.Color.MediumBlue;
			edDostSprMagUzyt.Location = new System.Drawing.Point(253, 8);
			edDostSprMagUzyt.Name = "edDostSprMagUzyt";
			edDostSprMagUzyt.Size = new System.Drawing.Size(88, 13);
			edDostSprMagUzyt.TabIndex = 53;
			edDostSprMagUzyt.Text = "Nazwisko Imie";
			// 
			// lbAkceptacjaMag
			// 
			lbAkceptacjaMag.AutoSize = true;
			lbAkceptacjaMag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lbAkceptacjaMag.ForeColor = System.Drawing.Color.MediumBlue;
			lbAkceptacjaMag.Location = new System.Drawing.Point(13, 8);
			lbAkceptacjaMag.Name = "lbAkceptacjaMag";
			lbAkceptacjaMag.Size = new System.Drawing.Size(135, 13);
			lbAkceptacjaMag.TabIndex = 53;
			lbAkceptacjaMag.Text = "Akceptacja magazynu:";
			// 
			// lbUwagi
			// 
			lbUwagi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			lbUwagi.AutoSize = true;
			lbUwagi.Location = new System.Drawing.Point(7, 284);
			lbUwagi.Name = "lbUwagi";
			lbUwagi.Size = new System.Drawing.Size(35, 13);
			lbUwagi.TabIndex = 43;
			lbUwagi.Text = "uwagi";
			// 
			// gbPlatnosc
			// 
			gbPlatnosc.Controls.Add(lbSposobPlatnosciOpis);
			gbPlatnosc.Controls.Add(lbTerminPlatnosciOpis);
			gbPlatnosc.Controls.Add(edTerminPlatnosci);
			gbPlatnosc.Controls.Add(cbSposobPlatnosciDostawa);
			gbPlatnosc.Location = new System.Drawing.Point(506, 6);
			gbPlatnosc.Name = "gbPlatnosc";
			gbPlatnosc.Size = new System.Drawing.Size(282, 82);
			gbPlatnosc.TabIndex = 2;
			gbPlatnosc.TabStop = false;
			// 
			// lbSposobPlatnosciOpis
			// 
			lbSposobPlatnosciOpis.AutoSize = true;
			lbSposobPlatnosciOpis.Location = new System.Drawing.Point(10, 52);
			lbSposobPlatnosciOpis.Name = "lbSposobPlatnosciOpis";
			lbSposobPlatnosciOpis.Size = new System.Drawing.Size(88, 13);
			lbSposobPlatnosciOpis.TabIndex = 58;
			lbSposobPlatnosciOpis.Text = "sposób płatności";
			// 
			// lbTerminPlatnosciOpis
			// 
			lbTerminPlatnosciOpis.AutoSize = true;
			lbTerminPlatnosciOpis.Location = new System.Drawing.Point(10, 22);
			lbTerminPlatnosciOpis.Name = "lbTerminPlatnosciOpis";
			lbTerminPlatnosciOpis.Size = new System.Drawing.Size(86, 13);
			lbTerminPlatnosciOpis.TabIndex = 55;
			lbTerminPlatnosciOpis.Text = "Termin płatności";
			// 
			// edTerminPlatnosci
			// 
			edTerminPlatnosci.CustomFormat = "";
			edTerminPlatnosci.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			edTerminPlatnosci.Location = new System.Drawing.Point(114, 19);
			edTerminPlatnosci.Name = "edTerminPlatnosci";
			edTerminPlatnosci.Size = new System.Drawing.Size(156, 20);
			edTerminPlatnosci.TabIndex = 0;
			edTerminPlatnosci.Leave += new System.EventHandler(edTerminPlatnosci_Leave);
			// 
			// cbSposobPlatnosciDostawa
			// 
			cbSposobPlatnosciDostawa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbSposobPlatnosciDostawa.FormattingEnabled = true;
			cbSposobPlatnosciDostawa.Location = new System.Drawing.Point(114, 49);
			cbSposobPlatnosciDostawa.Name = "cbSposobPlatnosciDostawa";
			cbSposobPlatnosciDostawa.Size = new System.Drawing.Size(156, 21);
			cbSposobPlatnosciDostawa.TabIndex = 1;
			cbSposobPlatnosciDostawa.SelectedIndexChanged += new System.EventHandler(cbSposobPlatnosciDostawa_SelectedIndexChanged);
			// 
			// pPZ
			// 
			pPZ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pPZ.BackColor = System.Drawing.Color.LemonChiffon;
			pPZ.Controls.Add(lbPzOpis);
			pPZ.Location = new System.Drawing.Point(794, 14);
			pPZ.Name = "pPZ";
			pPZ.Size = new System.Drawing.Size(438, 33);
			pPZ.TabIndex = 54;
			pPZ.Visible = false;
			// 
			// lbPzOpis
			// 
			lbPzOpis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lbPzOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lbPzOpis.ForeColor = System.Drawing.Color.MediumBlue;
			lbPzOpis.Location = new System.Drawing.Point(16, 9);
			lbPzOpis.Name = "lbPzOpis";
			lbPzOpis.Size = new System.Drawing.Size(404, 15);
			lbPzOpis.TabIndex = 53;
			lbPzOpis.Text = "Dostawa przyjęta";
			lbPzOpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pBraki
			// 
			pBraki.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pBraki.BackColor = System.Drawing.Color.LemonChiffon;
			pBraki.Controls.Add(edBrakiNumer);
			pBraki.Controls.Add(lbBrakiOpis);
			pBraki.Location = new System.Drawing.Point(794, 53);
			pBraki.Name = "pBraki";
			pBraki.Size = new System.Drawing.Size(438, 30);
			pBraki.TabIndex = 56;
			pBraki.Visible = false;
			// 
			// edBrakiNumer
			// 
			edBrakiNumer.AutoSize = true;
			edBrakiNumer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			edBrakiNumer.ForeColor = System.Drawing.Color.MediumBlue;
			edBrakiNumer.Location = new System.Drawing.Point(198, 8);
			edBrakiNumer.Name = "edBrakiNumer";
			edBrakiNumer.Size = new System.Drawing.Size(73, 13);
			edBrakiNumer.TabIndex = 53;
			edBrakiNumer.Text = "numer braki";
			// 
			// lbBrakiOpis
			// 
			lbBrakiOpis.AutoSize = true;
			lbBrakiOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lbBrakiOpis.ForeColor = System.Drawing.Color.MediumBlue;
			lbBrakiOpis.Location = new System.Drawing.Point(13, 8);
			lbBrakiOpis.Name = "lbBrakiOpis";
			lbBrakiOpis.Size = new System.Drawing.Size(117, 13);
			lbBrakiOpis.TabIndex = 53;
			lbBrakiOpis.Text = "Dokument braków :";
			// 
			// gbMagazynDocelowyPwM
			// 
			gbMagazynDocelowyPwM.Location = new System.Drawing.Point(0, 0);
			gbMagazynDocelowyPwM.Name = "gbMagazynDocelowyPwM";
			gbMagazynDocelowyPwM.Size = new System.Drawing.Size(200, 100);
			gbMagazynDocelowyPwM.TabIndex = 59;
			gbMagazynDocelowyPwM.TabStop = false;
			// 
			// gbWaluta
			// 
			gbWaluta.Controls.Add(lbKursOpis);
			gbWaluta.Controls.Add(lbTabelaOpis);
			gbWaluta.Controls.Add(lbWalutaOpis);
			gbWaluta.Controls.Add(edKurs);
			gbWaluta.Controls.Add(edTabela);
			gbWaluta.Controls.Add(cBWaluta);
			gbWaluta.Location = new System.Drawing.Point(299, 6);
			gbWaluta.Name = "gbWaluta";
			gbWaluta.Size = new System.Drawing.Size(201, 104);
			gbWaluta.TabIndex = 38;
			gbWaluta.TabStop = false;
			// 
			// lbKursOpis
			// 
			lbKursOpis.AutoSize = true;
			lbKursOpis.Location = new System.Drawing.Point(14, 75);
			lbKursOpis.Name = "lbKursOpis";
			lbKursOpis.Size = new System.Drawing.Size(27, 13);
			lbKursOpis.TabIndex = 8;
			lbKursOpis.Text = "kurs";
			// 
			// lbTabelaOpis
			// 
			lbTabelaOpis.AutoSize = true;
			lbTabelaOpis.Location = new System.Drawing.Point(14, 49);
			lbTabelaOpis.Name = "lbTabelaOpis";
			lbTabelaOpis.Size = new System.Drawing.Size(57, 13);
			lbTabelaOpis.TabIndex = 10;
			lbTabelaOpis.Text = "tabela nbp";
			// 
			// lbWalutaOpis
			// 
			lbWalutaOpis.AutoSize = true;
			lbWalutaOpis.Location = new System.Drawing.Point(14, 23);
			lbWalutaOpis.Name = "lbWalutaOpis";
			lbWalutaOpis.Size = new System.Drawing.Size(38, 13);
			lbWalutaOpis.TabIndex = 4;
			lbWalutaOpis.Text = "waluta";
			// 
			// edKurs
			// 
			edKurs.AutoSize = true;
			edKurs.ForeColor = System.Drawing.Color.RoyalBlue;
			edKurs.Location = new System.Drawing.Point(90, 75);
			edKurs.Name = "edKurs";
			edKurs.Size = new System.Drawing.Size(13, 13);
			edKurs.TabIndex = 9;
			edKurs.Text = "1";
			// 
			// edTabela
			// 
			edTabela.AutoSize = true;
			edTabela.ForeColor = System.Drawing.Color.Blue;
			edTabela.Location = new System.Drawing.Point(90, 49);
			edTabela.Name = "edTabela";
			edTabela.Size = new System.Drawing.Size(36, 13);
			edTabela.TabIndex = 11;
			edTabela.Text = "tabela";
			// 
			// cBWaluta
			// 
			cBWaluta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cBWaluta.FormattingEnabled = true;
			cBWaluta.Location = new System.Drawing.Point(93, 20);
			cBWaluta.Name = "cBWaluta";
			cBWaluta.Size = new System.Drawing.Size(57, 21);
			cBWaluta.TabIndex = 6;
			cBWaluta.TabStop = false;
			cBWaluta.SelectedIndexChanged += new System.EventHandler(cBWaluta_SelectedIndexChanged);
			// 
			// cmiDodajKomentarzIAkcje
			// 
			cmiDodajKomentarzIAkcje.Name = "cmiDodajKomentarzIAkcje";
			cmiDodajKomentarzIAkcje.Size = new System.Drawing.Size(199, 22);
			cmiDodajKomentarzIAkcje.Text = "dodaj komentarz i akcje";
			cmiDodajKomentarzIAkcje.Click += new System.EventHandler(cmiDodajKomentarzIAkcje_Click);
			// 
			// toolStrip1
			// 
			toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btKontrahent, toolStripSeparator3, btArtykul, btEdytuj, btUsun, btUsunWszystko, btOtworzArtykul, toolStripSeparator1, btImport, btExport, toolStripSeparator2, btMarzaLiniowa, toolStripSeparator4, btRozniceDostaw, tsbEdycjaKontroliDostawy, toolStripSeparator6, btSkanuj, btDodajSkan, toolStripSeparator7, btWydruk, sepSkan, btnConfirmArticleDuringChecking, btCzesciowePZ, tsbESerwis, btAddComment });
			toolStrip1.Location = new System.Drawing.Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new System.Drawing.Size(1266, 33);
			toolStrip1.TabIndex = 10;
			toolStrip1.Text = "toolStrip1";
			// 
			// btKontrahent
			// 
			btKontrahent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btKontrahent.Image = (System.Drawing.Image)resources.GetObject("btKontrahent.Image");
			btKontrahent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btKontrahent.ImageTransparentColor = System.Drawing.Color.Magenta;
			btKontrahent.Name = "btKontrahent";
			btKontrahent.Size = new System.Drawing.Size(26, 30);
			btKontrahent.Text = "toolStripButton3";
			btKontrahent.ToolTipText = "Wybór kontrahenta";
			btKontrahent.Click += new System.EventHandler(btKontrahent_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 33);
			// 
			// btArtykul
			// 
			btArtykul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btArtykul.Image = (System.Drawing.Image)resources.GetObject("btArtykul.Image");
			btArtykul.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btArtykul.ImageTransparentColor = System.Drawing.Color.Magenta;
			btArtykul.Name = "btArtykul";
			btArtykul.Size = new System.Drawing.Size(28, 30);
			btArtykul.Text = "Wybór artykułów";
			btArtykul.Click += new System.EventHandler(btArtykul_Click);
			// 
			// btEdytuj
			// 
			btEdytuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btEdytuj.Image = (System.Drawing.Image)resources.GetObject("btEdytuj.Image");
			btEdytuj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btEdytuj.ImageTransparentColor = System.Drawing.Color.Magenta;
			btEdytuj.Name = "btEdytuj";
			btEdytuj.Size = new System.Drawing.Size(23, 30);
			btEdytuj.Text = "toolStripButton1";
			btEdytuj.ToolTipText = "Edycja";
			btEdytuj.Click += new System.EventHandler(btEdytuj_Click);
			// 
			// btUsun
			// 
			btUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btUsun.Image = (System.Drawing.Image)resources.GetObject("btUsun.Image");
			btUsun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
			btUsun.Name = "btUsun";
			btUsun.Size = new System.Drawing.Size(25, 30);
			btUsun.Text = "toolStripButton2";
			btUsun.ToolTipText = "Usuń";
			btUsun.Click += new System.EventHandler(btUsun_Click);
			// 
			// btUsunWszystko
			// 
			btUsunWszystko.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btUsunWszystko.Image = (System.Drawing.Image)resources.GetObject("btUsunWszystko.Image");
			btUsunWszystko.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btUsunWszystko.ImageTransparentColor = System.Drawing.Color.Magenta;
			btUsunWszystko.Name = "btUsunWszystko";
			btUsunWszystko.Size = new System.Drawing.Size(25, 30);
			btUsunWszystko.Text = "toolStripButton3";
			btUsunWszystko.ToolTipText = "Usuń wszystko";
			btUsunWszystko.Click += new System.EventHandler(btUsunWszystko_Click);
			// 
			// btOtworzArtykul
			// 
			btOtworzArtykul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btOtworzArtykul.Image = (System.Drawing.Image)resources.GetObject("btOtworzArtykul.Image");
			btOtworzArtykul.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btOtworzArtykul.ImageTransparentColor = System.Drawing.Color.Magenta;
			btOtworzArtykul.Name = "btOtworzArtykul";
			btOtworzArtykul.Size = new System.Drawing.Size(30, 30);
			btOtworzArtykul.Text = "toolStripButton1";
			btOtworzArtykul.ToolTipText = "Podgląd artykułu";
			btOtworzArtykul.Click += new System.EventHandler(btOtworzArtykul_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
			// 
			// btImport
			// 
			btImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btImport.Image = (System.Drawing.Image)resources.GetObject("btImport.Image");
			btImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			btImport.Name = "btImport";
			btImport.Size = new System.Drawing.Size(30, 30);
			btImport.Text = "Import";
			btImport.Click += new System.EventHandler(btImport_Click);
			// 
			// btExport
			// 
			btExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { btExportPoz, btExportPlusow });
			btExport.Image = (System.Drawing.Image)resources.GetObject("btExport.Image");
			btExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			btExport.Name = "btExport";
			btExport.Size = new System.Drawing.Size(39, 30);
			btExport.Text = "toolStripDropDownButton1";
			btExport.ToolTipText = "Eksport";
			// 
			// btExportPoz
			// 
			btExportPoz.Name = "btExportPoz";
			btExportPoz.Size = new System.Drawing.Size(148, 22);
			btExportPoz.Text = "Export pozycji";
			btExportPoz.Click += new System.EventHandler(btExportPoz_Click);
			// 
			// btExportPlusow
			// 
			btExportPlusow.Name = "btExportPlusow";
			btExportPlusow.Size = new System.Drawing.Size(148, 22);
			btExportPlusow.Text = "Export plusów";
			btExportPlusow.Click += new System.EventHandler(btExportPlusow_Click);
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 33);
			// 
			// btMarzaLiniowa
			// 
			btMarzaLiniowa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btMarzaLiniowa.Image = (System.Drawing.Image)resources.GetObject("btMarzaLiniowa.Image");
			btMarzaLiniowa.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btMarzaLiniowa.ImageTransparentColor = System.Drawing.Color.Magenta;
			btMarzaLiniowa.Name = "btMarzaLiniowa";
			btMarzaLiniowa.Size = new System.Drawing.Size(27, 30);
			btMarzaLiniowa.Text = "Ustaw marżę";
			btMarzaLiniowa.Click += new System.EventHandler(btMarzaLiniowa_Click);
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(6, 33);
			// 
			// btRozniceDostaw
			// 
			btRozniceDostaw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btRozniceDostaw.Image = (System.Drawing.Image)resources.GetObject("btRozniceDostaw.Image");
			btRozniceDostaw.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btRozniceDostaw.ImageTransparentColor = System.Drawing.Color.Magenta;
			btRozniceDostaw.Name = "btRozniceDostaw";
			btRozniceDostaw.Size = new System.Drawing.Size(29, 30);
			btRozniceDostaw.Text = "Raport różnic";
			btRozniceDostaw.Click += new System.EventHandler(btRozniceDostaw_Click);
			// 
			// tsbEdycjaKontroliDostawy
			// 
			tsbEdycjaKontroliDostawy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			tsbEdycjaKontroliDostawy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbEdycjaKontroliDostawy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { cmiDostawaZgodna, cmiDostawaNieSprawdzona });
			tsbEdycjaKontroliDostawy.Image = (System.Drawing.Image)resources.GetObject("tsbEdycjaKontroliDostawy.Image");
			tsbEdycjaKontroliDostawy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			tsbEdycjaKontroliDostawy.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbEdycjaKontroliDostawy.Name = "tsbEdycjaKontroliDostawy";
			tsbEdycjaKontroliDostawy.Size = new System.Drawing.Size(39, 30);
			// 
			// cmiDostawaZgodna
			// 
			cmiDostawaZgodna.Name = "cmiDostawaZgodna";
			cmiDostawaZgodna.Size = new System.Drawing.Size(224, 22);
			cmiDostawaZgodna.Text = "Ustaw dostawę jako zgodną";
			cmiDostawaZgodna.Click += new System.EventHandler(cmiDostawaZgodna_Click);
			// 
			// cmiDostawaNieSprawdzona
			// 
			cmiDostawaNieSprawdzona.Name = "cmiDostawaNieSprawdzona";
			cmiDostawaNieSprawdzona.Size = new System.Drawing.Size(224, 22);
			cmiDostawaNieSprawdzona.Text = "Anuluj sprawdzenie dostawy";
			cmiDostawaNieSprawdzona.Click += new System.EventHandler(cmiDostawaNieSprawdzona_Click);
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new System.Drawing.Size(6, 33);
			// 
			// btSkanuj
			// 
			btSkanuj.BackColor = System.Drawing.Color.LemonChiffon;
			btSkanuj.CheckOnClick = true;
			btSkanuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btSkanuj.ForeColor = System.Drawing.SystemColors.ControlText;
			btSkanuj.Image = (System.Drawing.Image)resources.GetObject("btSkanuj.Image");
			btSkanuj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btSkanuj.ImageTransparentColor = System.Drawing.Color.Magenta;
			btSkanuj.Name = "btSkanuj";
			btSkanuj.Size = new System.Drawing.Size(30, 30);
			btSkanuj.Text = "Weryfikacja dostawy";
			btSkanuj.CheckedChanged += new System.EventHandler(btSkanuj_CheckedChanged);
			// 
			// btDodajSkan
			// 
			btDodajSkan.BackColor = System.Drawing.Color.LimeGreen;
			btDodajSkan.CheckOnClick = true;
			btDodajSkan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btDodajSkan.Image = (System.Drawing.Image)resources.GetObject("btDodajSkan.Image");
			btDodajSkan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btDodajSkan.ImageTransparentColor = System.Drawing.Color.Magenta;
			btDodajSkan.Name = "btDodajSkan";
			btDodajSkan.Size = new System.Drawing.Size(30, 30);
			btDodajSkan.Text = "Tworzenie dostawy";
			btDodajSkan.CheckedChanged += new System.EventHandler(btDodajSkan_CheckedChanged);
			// 
			// toolStripSeparator7
			// 
			toolStripSeparator7.Name = "toolStripSeparator7";
			toolStripSeparator7.Size = new System.Drawing.Size(6, 33);
			// 
			// btWydruk
			// 
			btWydruk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btWydruk.Image = (System.Drawing.Image)resources.GetObject("btWydruk.Image");
			btWydruk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btWydruk.ImageTransparentColor = System.Drawing.Color.Magenta;
			btWydruk.Name = "btWydruk";
			btWydruk.Size = new System.Drawing.Size(30, 30);
			btWydruk.Text = "Wydruk kodów kreskowych";
			btWydruk.Click += new System.EventHandler(btWydruk_Click);
			// 
			// sepSkan
			// 
			sepSkan.Name = "sepSkan";
			sepSkan.Size = new System.Drawing.Size(6, 33);
			// 
			// btnConfirmArticleDuringChecking
			// 
			btnConfirmArticleDuringChecking.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btnConfirmArticleDuringChecking.Image = (System.Drawing.Image)resources.GetObject("btnConfirmArticleDuringChecking.Image");
			btnConfirmArticleDuringChecking.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btnConfirmArticleDuringChecking.ImageTransparentColor = System.Drawing.Color.Magenta;
			btnConfirmArticleDuringChecking.Name = "btnConfirmArticleDuringChecking";
			btnConfirmArticleDuringChecking.Size = new System.Drawing.Size(23, 30);
			btnConfirmArticleDuringChecking.ToolTipText = "Przyjmij podczas sprawdzania";
			btnConfirmArticleDuringChecking.Click += new System.EventHandler(btnConfirmArticleDuringChecking_Click);
			// 
			// btCzesciowePZ
			// 
			btCzesciowePZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btCzesciowePZ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { cmiCzesciowePZ, cmiZakonczPZ, toolStripSeparator5, cmiPZSpec });
			btCzesciowePZ.Image = (System.Drawing.Image)resources.GetObject("btCzesciowePZ.Image");
			btCzesciowePZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			btCzesciowePZ.ImageTransparentColor = System.Drawing.Color.Magenta;
			btCzesciowePZ.Name = "btCzesciowePZ";
			btCzesciowePZ.Size = new System.Drawing.Size(39, 30);
			btCzesciowePZ.Click += new System.EventHandler(btCzesciowePZ_Click);
			// 
			// cmiCzesciowePZ
			// 
			cmiCzesciowePZ.Name = "cmiCzesciowePZ";
			cmiCzesciowePZ.Size = new System.Drawing.Size(193, 22);
			cmiCzesciowePZ.Text = "Utworz częściowe PZ";
			cmiCzesciowePZ.Click += new System.EventHandler(cmiCzesciowePZ_Click);
			// 
			// cmiZakonczPZ
			// 
			cmiZakonczPZ.Name = "cmiZakonczPZ";
			cmiZakonczPZ.Size = new System.Drawing.Size(193, 22);
			cmiZakonczPZ.Text = "Zakończ dokument PZ";
			cmiZakonczPZ.Click += new System.EventHandler(cmiZakonczPZ_Click);
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new System.Drawing.Size(190, 6);
			// 
			// cmiPZSpec
			// 
			cmiPZSpec.Name = "cmiPZSpec";
			cmiPZSpec.Size = new System.Drawing.Size(193, 22);
			cmiPZSpec.Text = "PZ specjalna";
			cmiPZSpec.Click += new System.EventHandler(cmiPZSpec_Click);
			// 
			// tsbESerwis
			// 
			tsbESerwis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbESerwis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsBListaBrakow, tsBtPrzeslijIlosci, tsBtPotwierdzDostawe });
			tsbESerwis.Image = (System.Drawing.Image)resources.GetObject("tsbESerwis.Image");
			tsbESerwis.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			tsbESerwis.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbESerwis.Name = "tsbESerwis";
			tsbESerwis.Size = new System.Drawing.Size(38, 30);
			tsbESerwis.Text = "e-Serwis-potwierdzanie dostaw";
			// 
			// tsBListaBrakow
			// 
			tsBListaBrakow.Name = "tsBListaBrakow";
			tsBListaBrakow.Size = new System.Drawing.Size(206, 22);
			tsBListaBrakow.Text = "Lista braków";
			tsBListaBrakow.Click += new System.EventHandler(tsBListaBrakow_Click);
			// 
			// tsBtPrzeslijIlosci
			// 
			tsBtPrzeslijIlosci.Name = "tsBtPrzeslijIlosci";
			tsBtPrzeslijIlosci.Size = new System.Drawing.Size(206, 22);
			tsBtPrzeslijIlosci.Text = "Prześlij sprawdzone ilości";
			tsBtPrzeslijIlosci.Click += new System.EventHandler(tsBtPrzeslijIlosci_Click);
			// 
			// tsBtPotwierdzDostawe
			// 
			tsBtPotwierdzDostawe.Name = "tsBtPotwierdzDostawe";
			tsBtPotwierdzDostawe.Size = new System.Drawing.Size(206, 22);
			tsBtPotwierdzDostawe.Text = "Potwierdź dostawę";
			tsBtPotwierdzDostawe.Click += new System.EventHandler(tsBtPotwierdzDostawe_Click);
			// 
			// btAddComment
			// 
			btAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btAddComment.Image = (System.Drawing.Image)resources.GetObject("btAddComment.Image");
			btAddComment.ImageTransparentColor = System.Drawing.Color.Magenta;
			btAddComment.Name = "btAddComment";
			btAddComment.Size = new System.Drawing.Size(23, 30);
			btAddComment.Text = "Dodaj komenatrz i status";
			btAddComment.Click += new System.EventHandler(cmiDodajKomentarzIAkcje_Click);
			// 
			// btHistoria
			// 
			btHistoria.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btHistoria.Location = new System.Drawing.Point(10, 665);
			btHistoria.Name = "btHistoria";
			btHistoria.Size = new System.Drawing.Size(115, 23);
			btHistoria.TabIndex = 38;
			btHistoria.Text = "Dziennik zmian";
			btHistoria.UseVisualStyleBackColor = true;
			btHistoria.Click += new System.EventHandler(btHistoria_Click);
			// 
			// toolTip1
			// 
			toolTip1.ToolTipTitle = "Stan palety dostawcy :";
			// 
			// btDostawaSprawdzona
			// 
			btDostawaSprawdzona.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btDostawaSprawdzona.Location = new System.Drawing.Point(950, 665);
			btDostawaSprawdzona.Name = "btDostawaSprawdzona";
			btDostawaSprawdzona.Size = new System.Drawing.Size(144, 23);
			btDostawaSprawdzona.TabIndex = 39;
			btDostawaSprawdzona.Text = "Dostawa sprawdzona";
			btDostawaSprawdzona.UseVisualStyleBackColor = true;
			btDostawaSprawdzona.Click += new System.EventHandler(btDostawaSprawdzona_Click);
			// 
			// label1
			// 
			label1.Location = new System.Drawing.Point(0, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(100, 23);
			label1.TabIndex = 0;
			// 
			// lbMagazynDocelowy
			// 
			lbMagazynDocelowy.Location = new System.Drawing.Point(0, 0);
			lbMagazynDocelowy.Name = "lbMagazynDocelowy";
			lbMagazynDocelowy.Size = new System.Drawing.Size(100, 23);
			lbMagazynDocelowy.TabIndex = 0;
			// 
			// lbKsefOpis
			// 
			lbKsefOpis.AutoSize = true;
			lbKsefOpis.Location = new System.Drawing.Point(791, 91);
			lbKsefOpis.Name = "lbKsefOpis";
			lbKsefOpis.Size = new System.Drawing.Size(70, 13);
			lbKsefOpis.TabIndex = 60;
			lbKsefOpis.Text = "Numer KSeF:";
			// 
			// edNumerFakDost
			// 
			edNumerFakDost.Location = new System.Drawing.Point(136, 20);
			edNumerFakDost.MaxLength = 40;
			edNumerFakDost.Name = "edNumerFakDost";
			edNumerFakDost.Size = new System.Drawing.Size(129, 20);
			edNumerFakDost.TabIndex = 0;
			edNumerFakDost.Leave += new System.EventHandler(edNumerFakDost_Leave);
			// 
			// edKsef
			// 
			edKsef.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			edKsef.Location = new System.Drawing.Point(868, 88);
			edKsef.MaxLength = 40;
			edKsef.Name = "edKsef";
			edKsef.Size = new System.Drawing.Size(364, 20);
			edKsef.TabIndex = 61;
			// 
			// edUwagi
			// 
			edUwagi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			edUwagi.Location = new System.Drawing.Point(10, 304);
			edUwagi.MaxLength = 200;
			edUwagi.Multiline = true;
			edUwagi.Name = "edUwagi";
			edUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			edUwagi.Size = new System.Drawing.Size(1213, 65);
			edUwagi.TabIndex = 3;
			edUwagi.TextChanged += new System.EventHandler(edUwagi_TextChanged);
			// 
			// filtrPozycji
			// 
			filtrPozycji.Location = new System.Drawing.Point(6, 13);
			filtrPozycji.Margin = new System.Windows.Forms.Padding(4);
			filtrPozycji.Name = "filtrPozycji";
			filtrPozycji.SelectionStart = 0;
			filtrPozycji.Size = new System.Drawing.Size(204, 20);
			filtrPozycji.TabIndex = 41;
			filtrPozycji.ToolTipEraseText = null;
			// 
			// clvPozycje
			// 
			clvPozycje.AllowColumnReorder = true;
			clvPozycje.AllowMultipleColumnSort = true;
			clvPozycje.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			clvPozycje.BackColorAlternating = System.Drawing.Color.AliceBlue;
			clvPozycje.DefaultItemHeight = 20;
			clvPozycje.FilterStronicowanieObslugaWewnetrzna = false;
			clvPozycje.FilterTextBox = filtrPozycji;
			clvPozycje.GridLineColor = System.Drawing.Color.Silver;
			clvPozycje.GridLines = Komponenty.TreeList.GridLines.Both;
			clvPozycje.InactiveColors = false;
			clvPozycje.ItemContextMenu = cmsPozycja;
			clvPozycje.KonfigurujKolumny = true;
			clvPozycje.Location = new System.Drawing.Point(6, 39);
			clvPozycje.MultipleColumnSort = true;
			clvPozycje.Name = "clvPozycje";
			clvPozycje.RozmiarStrony = 50;
			clvPozycje.ScrollPoziomyKlawisz = true;
			clvPozycje.Size = new System.Drawing.Size(1213, 184);
			clvPozycje.TabIndex = 2;
			clvPozycje.ToolTipNaCalejKolumnie = false;
			clvPozycje.VScrollBarValue = 0;
			clvPozycje.SelectedItemsChanged += new System.EventHandler(clvPozycje_SelectedItemsChanged);
			clvPozycje.ColumnClick += new Komponenty.TreeList.ContainerListViewEventHandler(clvPozycje_ColumnClick);
			clvPozycje.Click += new System.EventHandler(clvPozycje_Click);
			clvPozycje.DoubleClick += new System.EventHandler(clvPozycje_DoubleClick);
			clvPozycje.KeyDown += new System.Windows.Forms.KeyEventHandler(clvPozycje_KeyDown);
			// 
			// containerListViewColumnHeader4
			// 
			containerListViewColumnHeader4.CustomSortTag = null;
			containerListViewColumnHeader4.InternalSortOrder = System.Windows.Forms.SortOrder.None;
			containerListViewColumnHeader4.OmitDefaultSortColumnClick = false;
			containerListViewColumnHeader4.OmitFixedSortColumn = false;
			containerListViewColumnHeader4.Tag = null;
			containerListViewColumnHeader4.Text = "prefiks";
			containerListViewColumnHeader4.Width = 80;
			// 
			// containerListViewColumnHeader5
			// 
			containerListViewColumnHeader5.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
			containerListViewColumnHeader5.CustomSortTag = null;
			containerListViewColumnHeader5.InternalSortOrder = System.Windows.Forms.SortOrder.None;
			containerListViewColumnHeader5.OmitDefaultSortColumnClick = false;
			containerListViewColumnHeader5.OmitFixedSortColumn = false;
			containerListViewColumnHeader5.Tag = null;
			containerListViewColumnHeader5.Text = "indeks";
			containerListViewColumnHeader5.Width = 100;
			// 
			// containerListViewColumnHeader6
			// 
			containerListViewColumnHeader6.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
			containerListViewColumnHeader6.CustomSortTag = null;
			containerListViewColumnHeader6.InternalSortOrder = System.Windows.Forms.SortOrder.None;
			containerListViewColumnHeader6.OmitDefaultSortColumnClick = false;
			containerListViewColumnHeader6.OmitFixedSortColumn = false;
			containerListViewColumnHeader6.Tag = null;
			containerListViewColumnHeader6.Text = "ilosc";
			// 
			// containerListViewColumnHeader7
			// 
			containerListViewColumnHeader7.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
			containerListViewColumnHeader7.CustomSortTag = null;
			containerListViewColumnHeader7.InternalSortOrder = System.Windows.Forms.SortOrder.None;
			containerListViewColumnHeader7.OmitDefaultSortColumnClick = false;
			containerListViewColumnHeader7.OmitFixedSortColumn = false;
			containerListViewColumnHeader7.Tag = null;
			containerListViewColumnHeader7.Text = "netto";
			// 
			// containerListViewColumnHeader8
			// 
			containerListViewColumnHeader8.CustomSortTag = null;
			containerListViewColumnHeader8.InternalSortOrder = System.Windows.Forms.SortOrder.None;
			containerListViewColumnHeader8.OmitDefaultSortColumnClick = false;
			containerListViewColumnHeader8.OmitFixedSortColumn = false;
			containerListViewColumnHeader8.Tag = null;
			containerListViewColumnHeader8.Text = "opis";
			containerListViewColumnHeader8.Width = 200;
			// 
			// FmDostawaBezSkanMP
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1266, 697);
			Controls.Add(btDostawaSprawdzona);
			Controls.Add(btHistoria);
			Controls.Add(toolStrip1);
			Controls.Add(btZapisz);
			Controls.Add(btAnuluj);
			Controls.Add(tcDostawyZwroty);
			KeyPreview = true;
			Name = "FmDostawaBezSkanMP";
			ShowIcon = false;
			Text = "Dostawa";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FmDostawa_FormClosing);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(FmDostawa_FormClosed);
			Shown += new System.EventHandler(FmDostawa_Shown);
			KeyDown += new System.Windows.Forms.KeyEventHandler(FmDostawa_KeyDown);
			tcDostawyZwroty.ResumeLayout(false);
			pageDostawa.ResumeLayout(false);
			pageDostawa.PerformLayout();
			pSkan.ResumeLayout(false);
			pSkan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)edIloscSkan).EndInit();
			gbDokZak.ResumeLayout(false);
			gbDokZak.PerformLayout();
			pDane.ResumeLayout(false);
			pDane.PerformLayout();
			gbDostawa.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			pDostSprMag.ResumeLayout(false);
			pDostSprMag.PerformLayout();
			gbPlatnosc.ResumeLayout(false);
			gbPlatnosc.PerformLayout();
			pPZ.ResumeLayout(false);
			pBraki.ResumeLayout(false);
			pBraki.PerformLayout();
			gbWaluta.ResumeLayout(false);
			gbWaluta.PerformLayout();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
