namespace SelroTro.DostawyZwroty
{
    partial class FmListaDostaw
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.edPrefiks = new System.Windows.Forms.Label();
            this.edIndeks = new System.Windows.Forms.Label();
            this.edNazwa = new System.Windows.Forms.Label();
            this.lbLokalizacja = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbIloscDostepna = new System.Windows.Forms.Label();
            this.edIloscDostepna = new System.Windows.Forms.Label();
            this.edLokalizacja = new System.Windows.Forms.Label();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btWybierz = new System.Windows.Forms.Button();
            this.tcWlasciwosciPozycji = new System.Windows.Forms.TabControl();
            this.pageListaDostaw = new System.Windows.Forms.TabPage();
            this.chbNiezidentyfikowane = new System.Windows.Forms.CheckBox();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.clvDostawy = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.panel1.SuspendLayout();
            this.tcWlasciwosciPozycji.SuspendLayout();
            this.pageListaDostaw.SuspendLayout();
            this.SuspendLayout();
            // 
            // edPrefiks
            // 
            this.edPrefiks.AutoSize = true;
            this.edPrefiks.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.edPrefiks.ForeColor = System.Drawing.Color.MediumBlue;
            this.edPrefiks.Location = new System.Drawing.Point( 11, 12 );
            this.edPrefiks.Name = "edPrefiks";
            this.edPrefiks.Size = new System.Drawing.Size( 46, 13 );
            this.edPrefiks.TabIndex = 0;
            this.edPrefiks.Text = "Prefiks";
            // 
            // edIndeks
            // 
            this.edIndeks.AutoSize = true;
            this.edIndeks.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.edIndeks.ForeColor = System.Drawing.Color.MediumBlue;
            this.edIndeks.Location = new System.Drawing.Point( 78, 12 );
            this.edIndeks.Name = "edIndeks";
            this.edIndeks.Size = new System.Drawing.Size( 45, 13 );
            this.edIndeks.TabIndex = 1;
            this.edIndeks.Text = "Indeks";
            // 
            // edNazwa
            // 
            this.edNazwa.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.edNazwa.ForeColor = System.Drawing.Color.MediumBlue;
            this.edNazwa.Location = new System.Drawing.Point( 10, 36 );
            this.edNazwa.Name = "edNazwa";
            this.edNazwa.Size = new System.Drawing.Size( 296, 32 );
            this.edNazwa.TabIndex = 2;
            this.edNazwa.Text = "Nazwa";
            // 
            // lbLokalizacja
            // 
            this.lbLokalizacja.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lbLokalizacja.AutoSize = true;
            this.lbLokalizacja.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.lbLokalizacja.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbLokalizacja.Location = new System.Drawing.Point( 523, 12 );
            this.lbLokalizacja.Name = "lbLokalizacja";
            this.lbLokalizacja.Size = new System.Drawing.Size( 79, 13 );
            this.lbLokalizacja.TabIndex = 1;
            this.lbLokalizacja.Text = "Lokalizacja :";
            // 
            // panel1
            // 
            this.panel1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel1.Controls.Add( this.lbIloscDostepna );
            this.panel1.Controls.Add( this.edIloscDostepna );
            this.panel1.Controls.Add( this.edPrefiks );
            this.panel1.Controls.Add( this.edIndeks );
            this.panel1.Controls.Add( this.edNazwa );
            this.panel1.Controls.Add( this.edLokalizacja );
            this.panel1.Controls.Add( this.lbLokalizacja );
            this.panel1.Location = new System.Drawing.Point( 12, 12 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 735, 72 );
            this.panel1.TabIndex = 13;
            // 
            // lbIloscDostepna
            // 
            this.lbIloscDostepna.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lbIloscDostepna.AutoSize = true;
            this.lbIloscDostepna.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.lbIloscDostepna.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbIloscDostepna.Location = new System.Drawing.Point( 523, 36 );
            this.lbIloscDostepna.Name = "lbIloscDostepna";
            this.lbIloscDostepna.Size = new System.Drawing.Size( 99, 13 );
            this.lbIloscDostepna.TabIndex = 3;
            this.lbIloscDostepna.Text = "Dostępna ilość :";
            // 
            // edIloscDostepna
            // 
            this.edIloscDostepna.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.edIloscDostepna.AutoSize = true;
            this.edIloscDostepna.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.edIloscDostepna.ForeColor = System.Drawing.Color.MediumBlue;
            this.edIloscDostepna.Location = new System.Drawing.Point( 637, 36 );
            this.edIloscDostepna.Name = "edIloscDostepna";
            this.edIloscDostepna.Size = new System.Drawing.Size( 42, 13 );
            this.edIloscDostepna.TabIndex = 3;
            this.edIloscDostepna.Text = "10000";
            // 
            // edLokalizacja
            // 
            this.edLokalizacja.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.edLokalizacja.AutoSize = true;
            this.edLokalizacja.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.edLokalizacja.ForeColor = System.Drawing.Color.MediumBlue;
            this.edLokalizacja.Location = new System.Drawing.Point( 608, 12 );
            this.edLokalizacja.Name = "edLokalizacja";
            this.edLokalizacja.Size = new System.Drawing.Size( 71, 13 );
            this.edLokalizacja.TabIndex = 1;
            this.edLokalizacja.Text = "Lokalizacja";
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btAnuluj.Location = new System.Drawing.Point( 669, 416 );
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size( 75, 23 );
            this.btAnuluj.TabIndex = 6;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler( this.btAnuluj_Click );
            // 
            // btWybierz
            // 
            this.btWybierz.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btWybierz.Location = new System.Drawing.Point( 586, 416 );
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new System.Drawing.Size( 75, 23 );
            this.btWybierz.TabIndex = 5;
            this.btWybierz.Text = "Zapisz";
            this.btWybierz.UseVisualStyleBackColor = true;
            this.btWybierz.Click += new System.EventHandler( this.btWybierz_Click );
            // 
            // tcWlasciwosciPozycji
            // 
            this.tcWlasciwosciPozycji.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tcWlasciwosciPozycji.Controls.Add( this.pageListaDostaw );
            this.tcWlasciwosciPozycji.Location = new System.Drawing.Point( 12, 90 );
            this.tcWlasciwosciPozycji.Name = "tcWlasciwosciPozycji";
            this.tcWlasciwosciPozycji.SelectedIndex = 0;
            this.tcWlasciwosciPozycji.Size = new System.Drawing.Size( 735, 322 );
            this.tcWlasciwosciPozycji.TabIndex = 14;
            // 
            // pageListaDostaw
            // 
            this.pageListaDostaw.Controls.Add( this.chbNiezidentyfikowane );
            this.pageListaDostaw.Controls.Add( this.filterTextBox1 );
            this.pageListaDostaw.Controls.Add( this.clvDostawy );
            this.pageListaDostaw.Location = new System.Drawing.Point( 4, 22 );
            this.pageListaDostaw.Name = "pageListaDostaw";
            this.pageListaDostaw.Padding = new System.Windows.Forms.Padding( 3 );
            this.pageListaDostaw.Size = new System.Drawing.Size( 727, 296 );
            this.pageListaDostaw.TabIndex = 2;
            this.pageListaDostaw.Text = "Dostawy";
            this.pageListaDostaw.UseVisualStyleBackColor = true;
            // 
            // chbNiezidentyfikowane
            // 
            this.chbNiezidentyfikowane.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.chbNiezidentyfikowane.AutoSize = true;
            this.chbNiezidentyfikowane.Checked = true;
            this.chbNiezidentyfikowane.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNiezidentyfikowane.Location = new System.Drawing.Point( 570, 9 );
            this.chbNiezidentyfikowane.Name = "chbNiezidentyfikowane";
            this.chbNiezidentyfikowane.Size = new System.Drawing.Size( 149, 17 );
            this.chbNiezidentyfikowane.TabIndex = 2;
            this.chbNiezidentyfikowane.Text = "Pokaż niezidentyfikowane";
            this.chbNiezidentyfikowane.UseVisualStyleBackColor = true;
            this.chbNiezidentyfikowane.Visible = false;
            this.chbNiezidentyfikowane.CheckedChanged += new System.EventHandler( this.chbNiezidentyfikowane_CheckedChanged );
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point( 6, 6 );
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size( 197, 20 );
            this.filterTextBox1.TabIndex = 1;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // clvDostawy
            // 
            this.clvDostawy.AllowMultiSelect = true;
            this.clvDostawy.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.clvDostawy.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvDostawy.DefaultItemHeight = 20;
            this.clvDostawy.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvDostawy.FilterTextBox = this.filterTextBox1;
            this.clvDostawy.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvDostawy.GridLines = SelroTro.Komponenty.TreeList.GridLines.Horizontal;
            this.clvDostawy.InactiveColors = false;
            this.clvDostawy.Location = new System.Drawing.Point( 6, 32 );
            this.clvDostawy.Name = "clvDostawy";
            this.clvDostawy.RozmiarStrony = 50;
            this.clvDostawy.Size = new System.Drawing.Size( 716, 258 );
            this.clvDostawy.TabIndex = 0;
            this.clvDostawy.ToolTipNaCalejKolumnie = false;
            this.clvDostawy.VScrollBarValue = 0;
            this.clvDostawy.ColumnClick += new SelroTro.Komponenty.TreeList.ContainerListViewEventHandler( this.clvDostawy_ColumnClick );
            this.clvDostawy.DoubleClick += new System.EventHandler( this.clvDostawy_DoubleClick );
            this.clvDostawy.KeyDown += new System.Windows.Forms.KeyEventHandler( this.clvDostawy_KeyDown );
            // 
            // FmListaDostaw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 756, 447 );
            this.ControlBox = false;
            this.Controls.Add( this.btWybierz );
            this.Controls.Add( this.btAnuluj );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.tcWlasciwosciPozycji );
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmListaDostaw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór dostawy";
            this.Shown += new System.EventHandler( this.FmListaDostaw_Shown );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FmListaDostaw_KeyDown );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.tcWlasciwosciPozycji.ResumeLayout( false );
            this.pageListaDostaw.ResumeLayout( false );
            this.pageListaDostaw.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Label edPrefiks;
        private System.Windows.Forms.Label edIndeks;
        private System.Windows.Forms.Label edNazwa;
        private System.Windows.Forms.Label lbLokalizacja;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label edLokalizacja;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btWybierz;
        private System.Windows.Forms.TabControl tcWlasciwosciPozycji;
        private System.Windows.Forms.TabPage pageListaDostaw;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private SelroTro.Komponenty.TreeList.ContainerListView clvDostawy;
        private System.Windows.Forms.Label lbIloscDostepna;
        private System.Windows.Forms.Label edIloscDostepna;
        private System.Windows.Forms.CheckBox chbNiezidentyfikowane;
    }
}
