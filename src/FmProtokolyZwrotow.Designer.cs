namespace SelroTro.DostawyZwroty
{
    partial class FmProtokolyZwrotow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmProtokolyZwrotow));
            this.protocolsTab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.settledRb = new System.Windows.Forms.RadioButton();
            this.inProgressRb = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.printProtocolPDFBt = new System.Windows.Forms.ToolStripButton();
            this.createZDFromFKZBt = new System.Windows.Forms.ToolStripButton();
            this.clvProtocols = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.returnPositionsTab = new System.Windows.Forms.TabPage();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.createProtocolFromReturnPositionsBt = new System.Windows.Forms.ToolStripButton();
            this.btUpdateReturnPHPositions = new System.Windows.Forms.ToolStripButton();
            this.btCheckAll = new System.Windows.Forms.ToolStripButton();
            this.btUncheckAll = new System.Windows.Forms.ToolStripButton();
            this.clvReturnPositions = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.regenerationPositionsTab = new System.Windows.Forms.TabPage();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.createProtocolFromRegenerationPositionsBt = new System.Windows.Forms.ToolStripButton();
            this.btUpdateReturnPHRegenerationPositions = new System.Windows.Forms.ToolStripButton();
            this.clvRegenerationPositions = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.protocolsTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.returnPositionsTab.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.regenerationPositionsTab.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // protocolsTab
            // 
            this.protocolsTab.Controls.Add(this.panel1);
            this.protocolsTab.Controls.Add(this.toolStrip1);
            this.protocolsTab.Controls.Add(this.clvProtocols);
            this.protocolsTab.Location = new System.Drawing.Point(4, 22);
            this.protocolsTab.Name = "protocolsTab";
            this.protocolsTab.Padding = new System.Windows.Forms.Padding(3);
            this.protocolsTab.Size = new System.Drawing.Size(768, 400);
            this.protocolsTab.TabIndex = 0;
            this.protocolsTab.Text = "Protokoły";
            this.protocolsTab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.settledRb);
            this.panel1.Controls.Add(this.inProgressRb);
            this.panel1.Location = new System.Drawing.Point(89, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 26);
            this.panel1.TabIndex = 42;
            // 
            // settledRb
            // 
            this.settledRb.AutoSize = true;
            this.settledRb.Location = new System.Drawing.Point(78, 3);
            this.settledRb.Name = "settledRb";
            this.settledRb.Size = new System.Drawing.Size(77, 17);
            this.settledRb.TabIndex = 41;
            this.settledRb.Text = "Rozliczone";
            this.settledRb.UseVisualStyleBackColor = true;
            this.settledRb.CheckedChanged += new System.EventHandler(this.settledRb_CheckedChanged);
            // 
            // inProgressRb
            // 
            this.inProgressRb.AutoSize = true;
            this.inProgressRb.Checked = true;
            this.inProgressRb.Location = new System.Drawing.Point(12, 3);
            this.inProgressRb.Name = "inProgressRb";
            this.inProgressRb.Size = new System.Drawing.Size(60, 17);
            this.inProgressRb.TabIndex = 40;
            this.inProgressRb.TabStop = true;
            this.inProgressRb.Text = "W toku";
            this.inProgressRb.UseVisualStyleBackColor = true;
            this.inProgressRb.CheckedChanged += new System.EventHandler(this.inProgressRb_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printProtocolPDFBt,
            this.createZDFromFKZBt});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(762, 33);
            this.toolStrip1.TabIndex = 39;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // printProtocolPDFBt
            // 
            this.printProtocolPDFBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printProtocolPDFBt.Image = ((System.Drawing.Image)(resources.GetObject("printProtocolPDFBt.Image")));
            this.printProtocolPDFBt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.printProtocolPDFBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printProtocolPDFBt.Name = "printProtocolPDFBt";
            this.printProtocolPDFBt.Size = new System.Drawing.Size(30, 30);
            this.printProtocolPDFBt.Text = "Wydruk protokołu PDF";
            this.printProtocolPDFBt.Click += new System.EventHandler(this.printProtocolPDFBt_Click);
            // 
            // createZDFromFKZBt
            // 
            this.createZDFromFKZBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createZDFromFKZBt.Image = ((System.Drawing.Image)(resources.GetObject("createZDFromFKZBt.Image")));
            this.createZDFromFKZBt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createZDFromFKZBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createZDFromFKZBt.Name = "createZDFromFKZBt";
            this.createZDFromFKZBt.Size = new System.Drawing.Size(30, 30);
            this.createZDFromFKZBt.Text = "toolStripButton1";
            this.createZDFromFKZBt.ToolTipText = "Utwórz dokumenty ZD Przygotowanie";
            this.createZDFromFKZBt.Click += new System.EventHandler(this.createZDFromFKZBt_Click);
            // 
            // clvProtocols
            // 
            this.clvProtocols.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvProtocols.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvProtocols.DefaultItemHeight = 20;
            this.clvProtocols.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvProtocols.FilterTextBox = null;
            this.clvProtocols.InactiveColors = false;
            this.clvProtocols.Location = new System.Drawing.Point(0, 39);
            this.clvProtocols.Name = "clvProtocols";
            this.clvProtocols.RozmiarStrony = 50;
            this.clvProtocols.Size = new System.Drawing.Size(768, 361);
            this.clvProtocols.TabIndex = 0;
            this.clvProtocols.ToolTipNaCalejKolumnie = false;
            this.clvProtocols.VScrollBarValue = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.protocolsTab);
            this.tabControl1.Controls.Add(this.returnPositionsTab);
            this.tabControl1.Controls.Add(this.regenerationPositionsTab);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(776, 426);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 0;
            // 
            // returnPositionsTab
            // 
            this.returnPositionsTab.Controls.Add(this.toolStrip2);
            this.returnPositionsTab.Controls.Add(this.clvReturnPositions);
            this.returnPositionsTab.Location = new System.Drawing.Point(4, 22);
            this.returnPositionsTab.Name = "returnPositionsTab";
            this.returnPositionsTab.Padding = new System.Windows.Forms.Padding(3);
            this.returnPositionsTab.Size = new System.Drawing.Size(768, 400);
            this.returnPositionsTab.TabIndex = 1;
            this.returnPositionsTab.Text = "Pozycje zwrotu";
            this.returnPositionsTab.UseVisualStyleBackColor = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createProtocolFromReturnPositionsBt,
            this.btUpdateReturnPHPositions,
            this.btCheckAll,
            this.btUncheckAll});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(762, 33);
            this.toolStrip2.TabIndex = 41;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // createProtocolFromReturnPositionsBt
            // 
            this.createProtocolFromReturnPositionsBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createProtocolFromReturnPositionsBt.Image = ((System.Drawing.Image)(resources.GetObject("createProtocolFromReturnPositionsBt.Image")));
            this.createProtocolFromReturnPositionsBt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createProtocolFromReturnPositionsBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createProtocolFromReturnPositionsBt.Name = "createProtocolFromReturnPositionsBt";
            this.createProtocolFromReturnPositionsBt.Size = new System.Drawing.Size(30, 30);
            this.createProtocolFromReturnPositionsBt.Text = "toolStripButton1";
            this.createProtocolFromReturnPositionsBt.ToolTipText = "Utwórz protokoły zwrotu z zaznaczonych pozycji";
            this.createProtocolFromReturnPositionsBt.Click += new System.EventHandler(this.createProtocolFromReturnPositionsBt_Click);
            // 
            // btUpdateReturnPHPositions
            // 
            this.btUpdateReturnPHPositions.BackColor = System.Drawing.Color.Transparent;
            this.btUpdateReturnPHPositions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btUpdateReturnPHPositions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btUpdateReturnPHPositions.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateReturnPHPositions.Image")));
            this.btUpdateReturnPHPositions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btUpdateReturnPHPositions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btUpdateReturnPHPositions.Name = "btUpdateReturnPHPositions";
            this.btUpdateReturnPHPositions.Size = new System.Drawing.Size(23, 30);
            this.btUpdateReturnPHPositions.Text = "Aktualizuj pozycje zwrotu";
            this.btUpdateReturnPHPositions.Click += new System.EventHandler(this.btUpdateReturnPHPositions_Click);
            // 
            // btCheckAll
            // 
            this.btCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("btCheckAll.Image")));
            this.btCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(23, 30);
            this.btCheckAll.Text = "Zaznacz wszystkie";
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // btUncheckAll
            // 
            this.btUncheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("btUncheckAll.Image")));
            this.btUncheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btUncheckAll.Name = "btUncheckAll";
            this.btUncheckAll.Size = new System.Drawing.Size(23, 30);
            this.btUncheckAll.Text = "Odznacz wszystkie";
            this.btUncheckAll.Click += new System.EventHandler(this.btUncheckAll_Click);
            // 
            // clvReturnPositions
            // 
            this.clvReturnPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvReturnPositions.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvReturnPositions.CheckedListView = true;
            this.clvReturnPositions.DefaultItemHeight = 20;
            this.clvReturnPositions.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvReturnPositions.FilterTextBox = null;
            this.clvReturnPositions.InactiveColors = false;
            this.clvReturnPositions.Location = new System.Drawing.Point(0, 38);
            this.clvReturnPositions.Name = "clvReturnPositions";
            this.clvReturnPositions.RozmiarStrony = 50;
            this.clvReturnPositions.Size = new System.Drawing.Size(768, 361);
            this.clvReturnPositions.TabIndex = 40;
            this.clvReturnPositions.ToolTipNaCalejKolumnie = false;
            this.clvReturnPositions.VScrollBarValue = 0;
            // 
            // regenerationPositionsTab
            // 
            this.regenerationPositionsTab.Controls.Add(this.toolStrip3);
            this.regenerationPositionsTab.Controls.Add(this.clvRegenerationPositions);
            this.regenerationPositionsTab.Location = new System.Drawing.Point(4, 22);
            this.regenerationPositionsTab.Name = "regenerationPositionsTab";
            this.regenerationPositionsTab.Padding = new System.Windows.Forms.Padding(3);
            this.regenerationPositionsTab.Size = new System.Drawing.Size(768, 400);
            this.regenerationPositionsTab.TabIndex = 2;
            this.regenerationPositionsTab.Text = "Pozycje regeneracyjne";
            this.regenerationPositionsTab.UseVisualStyleBackColor = true;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createProtocolFromRegenerationPositionsBt,
            this.btUpdateReturnPHRegenerationPositions});
            this.toolStrip3.Location = new System.Drawing.Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(762, 33);
            this.toolStrip3.TabIndex = 43;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // createProtocolFromRegenerationPositionsBt
            // 
            this.createProtocolFromRegenerationPositionsBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createProtocolFromRegenerationPositionsBt.Image = ((System.Drawing.Image)(resources.GetObject("createProtocolFromRegenerationPositionsBt.Image")));
            this.createProtocolFromRegenerationPositionsBt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createProtocolFromRegenerationPositionsBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createProtocolFromRegenerationPositionsBt.Name = "createProtocolFromRegenerationPositionsBt";
            this.createProtocolFromRegenerationPositionsBt.Size = new System.Drawing.Size(30, 30);
            this.createProtocolFromRegenerationPositionsBt.Text = "toolStripButton1";
            this.createProtocolFromRegenerationPositionsBt.ToolTipText = "Utwórz protokoły zwrotu z zaznaczonych pozycji";
            this.createProtocolFromRegenerationPositionsBt.Click += new System.EventHandler(this.createProtocolFromRegenerationPositionsBt_Click);
            // 
            // btUpdateReturnPHRegenerationPositions
            // 
            this.btUpdateReturnPHRegenerationPositions.BackColor = System.Drawing.Color.Transparent;
            this.btUpdateReturnPHRegenerationPositions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btUpdateReturnPHRegenerationPositions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btUpdateReturnPHRegenerationPositions.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateReturnPHRegenerationPositions.Image")));
            this.btUpdateReturnPHRegenerationPositions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btUpdateReturnPHRegenerationPositions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btUpdateReturnPHRegenerationPositions.Name = "btUpdateReturnPHRegenerationPositions";
            this.btUpdateReturnPHRegenerationPositions.Size = new System.Drawing.Size(23, 30);
            this.btUpdateReturnPHRegenerationPositions.Text = "Aktualizuj pozycje regeneracyjne";
            this.btUpdateReturnPHRegenerationPositions.Click += new System.EventHandler(this.btUpdateReturnPHRegenerationPositions_Click);
            // 
            // clvRegenerationPositions
            // 
            this.clvRegenerationPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvRegenerationPositions.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvRegenerationPositions.CheckedListView = true;
            this.clvRegenerationPositions.DefaultItemHeight = 20;
            this.clvRegenerationPositions.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvRegenerationPositions.FilterTextBox = null;
            this.clvRegenerationPositions.InactiveColors = false;
            this.clvRegenerationPositions.Location = new System.Drawing.Point(0, 37);
            this.clvRegenerationPositions.Name = "clvRegenerationPositions";
            this.clvRegenerationPositions.RozmiarStrony = 50;
            this.clvRegenerationPositions.Size = new System.Drawing.Size(768, 361);
            this.clvRegenerationPositions.TabIndex = 42;
            this.clvRegenerationPositions.ToolTipNaCalejKolumnie = false;
            this.clvRegenerationPositions.VScrollBarValue = 0;
            // 
            // FmProtokolyZwrotow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tabControl1);
            this.Name = "FmProtokolyZwrotow";
            this.Text = " Protokoły zwrotów";
            this.protocolsTab.ResumeLayout(false);
            this.protocolsTab.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.returnPositionsTab.ResumeLayout(false);
            this.returnPositionsTab.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.regenerationPositionsTab.ResumeLayout(false);
            this.regenerationPositionsTab.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage protocolsTab;
        private System.Windows.Forms.TabControl tabControl1;
        private SelroTro.Komponenty.TreeList.ContainerListView clvProtocols;
        private System.Windows.Forms.TabPage returnPositionsTab;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private SelroTro.Komponenty.TreeList.ContainerListView clvReturnPositions;
        private System.Windows.Forms.ToolStripButton printProtocolPDFBt;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton createProtocolFromReturnPositionsBt;
        private System.Windows.Forms.ToolStripButton createZDFromFKZBt;
        private System.Windows.Forms.RadioButton settledRb;
        private System.Windows.Forms.RadioButton inProgressRb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage regenerationPositionsTab;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton createProtocolFromRegenerationPositionsBt;
        private SelroTro.Komponenty.TreeList.ContainerListView clvRegenerationPositions;
        private System.Windows.Forms.ToolStripButton btUpdateReturnPHPositions;
        private System.Windows.Forms.ToolStripButton btUpdateReturnPHRegenerationPositions;
        private System.Windows.Forms.ToolStripButton btCheckAll;
        private System.Windows.Forms.ToolStripButton btUncheckAll;
    }
}
