/*
 * Shows a form listing delivery positions so the user can give selected rows a comment and an
 * action. The constructor stores the table helper, the utility, the inputs and the positions, then
 * prepares and fills the list. The toolbar button, the context menu and a double-click all open
 * the same edit dialog. The dialog's result is copied onto the matching inputs, and then the list
 * is redrawn. The caller reads the edited inputs back through ReturnUpdatedTableInputs.
 */
using SelroTro.DostawyZwroty.Helpers;
using SelroTro.DostawyZwroty.ManageInboundSupply;
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.DostawyZwroty.ManageInboundSupply.Helpers;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static SelroTro.DostawyZwroty.ManageInboundSupply.Models.ColumnsName;

namespace SelroTro.DostawyZwroty
{
    public class FmZarzadzanieDostawa : Form
    {
        private Utility _utility;
        private ITableManage _tableManage;
        private List<TableInput> _tableInputs;
        private List<CLPozycjaDostawy> _positionList;
        private IContainer components;
        private ContainerListView clvPositions;
        private Button btCancel;
        private ToolStripMenuItem cmiDodajKomentarzIAkcje;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripButton btEdytuj;
        private ToolStrip toolStrip1;

        public FmZarzadzanieDostawa(ITableManage tableManage, Utility utility, List<TableInput> tableInputs, List<CLPozycjaDostawy> positionList)
        {
            // Must run first, because clvPositions only exists once InitializeComponent has
            // created it.
            InitializeComponent();
            this._tableManage = tableManage;
            this._tableInputs = tableInputs;
            this._positionList = positionList;
            this._utility = utility;
            ManageContainerViewList();
        }

        private void cmiDodajKomentarzIAkcje_Click(object sender, EventArgs e)
        {
            OpenEditTablePositionWindow();
        }
        /// <summary>
        /// Returns the same list reference the constructor received, so it carries the edits made
        /// while the form was open.
        /// </summary>
        public List<TableInput> ReturnUpdatedTableInputs()
        {
            return this._tableInputs;
        }
        private void UpdateView()
        {
            _tableManage.FillTable(_tableInputs, clvPositions, _positionList);
        }
        private void ManageContainerViewList()
        {
            _tableManage.SetDefaultValueContainerListView(clvPositions);
            _tableManage.FillTable(_tableInputs, clvPositions, _positionList);
        }
        private void btCancel_Click(object sender, EventArgs e)
        {
            TryExit();
        }

        private void TryExit()
        {
            // An input counts as complete only with non-null Comments and a nonzero Action. An
            // empty list passes All, so the form closes without a warning. The warning never
            // blocks closing.
            if (_tableInputs.All(a => a.Comments != null && a.Action != 0))
            {
                Close();
                return;
            }
            else
            {
                OnScreenMessages.WarningAboutCommentAndActionLack();
                Close();
            }
        }

        private void OpenEditTablePositionWindow()
        {
            if (clvPositions.SelectedItems.Any())
            {
                // The using statement disposes the dialog once ShowDialog returns and its result
                // has been read.
                using var editTablePositionWindow = new FmEditTablePosition(_utility.GetSelectedPositionAsTableInput(clvPositions));
                editTablePositionWindow.ShowDialog();
                // A canceled edit changes no row.
                if (editTablePositionWindow.Canceled) return;

                var editedTableInput = editTablePositionWindow.ReturnObject();

                foreach (ContainerListViewItem item in this.clvPositions.SelectedItems)
                {
                    // A row matches on Index, Prefix and the Lp text converted to an int, so Lp
                    // "3" matches OrdinalNumber 3. Convert.ToInt32 throws on non-numeric text.
                    // SingleOrDefault throws if two inputs share all three keys.
                    var tableInputToChange = _tableInputs.Where(w => w.Index == item.SubItems[(int)KolumnyDostawyZwroty.Indeks].Text && w.Prefix == item.SubItems[(int)KolumnyDostawyZwroty.Prefiks].Text && w.OrdinalNumber == Convert.ToInt32(item.SubItems[(int)KolumnyDostawyZwroty.Lp].Text)).SingleOrDefault();
                    tableInputToChange.Comments = editedTableInput.Comments;
                    tableInputToChange.Action = editedTableInput.Action;
                }

                // Refills the list so the rows show the new comments and actions.
                UpdateView();
            }
            else
                OnScreenMessages.ShowInformationMessageAboutSelectedItems();
        }

        private void btEdytuj_Click(object sender, EventArgs e)
        {
            OpenEditTablePositionWindow();
        }

        private void clvPositions_DoubleClick(object sender, EventArgs e)
        {
            // Passes null arguments, which btEdytuj_Click never reads.
            btEdytuj_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The context menu is attached as the list's item menu, so right-clicking a row offers the
        /// same edit as the toolbar button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FmZarzadzanieDostawa));
            contextMenuStrip1 = new ContextMenuStrip(components);
            cmiDodajKomentarzIAkcje = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            btEdytuj = new ToolStripButton();
            btCancel = new Button();
            clvPositions = new ContainerListView();
            contextMenuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { cmiDodajKomentarzIAkcje });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(200, 26);
            // 
            // cmiDodajKomentarzIAkcje
            // 
            cmiDodajKomentarzIAkcje.Name = "cmiDodajKomentarzIAkcje";
            cmiDodajKomentarzIAkcje.Size = new System.Drawing.Size(199, 22);
            cmiDodajKomentarzIAkcje.Text = "dodaj komentarz i akcje";
            cmiDodajKomentarzIAkcje.Click += new EventHandler(cmiDodajKomentarzIAkcje_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            toolStrip1.Items.AddRange(new ToolStripItem[] { btEdytuj });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(881, 32);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            // 
            // btEdytuj
            // 
            btEdytuj.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btEdytuj.Image = (System.Drawing.Image)resources.GetObject("btEdytuj.Image");
            btEdytuj.ImageTransparentColor = System.Drawing.Color.MediumAquamarine;
            btEdytuj.Name = "btEdytuj";
            btEdytuj.Size = new System.Drawing.Size(29, 29);
            btEdytuj.Text = "toolStripButton1";
            btEdytuj.ToolTipText = "Edycja";
            btEdytuj.Click += new EventHandler(btEdytuj_Click);
            // 
            // btCancel
            // 
            btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btCancel.Location = new System.Drawing.Point(794, 293);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(75, 23);
            btCancel.TabIndex = 4;
            btCancel.Text = "Zamknij";
            btCancel.UseVisualStyleBackColor = true;
            btCancel.Click += new EventHandler(btCancel_Click);
            // 
            // clvPositions
            // 
            clvPositions.AllowColumnReorder = true;
            clvPositions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            clvPositions.BackColorAlternating = System.Drawing.Color.AliceBlue;
            clvPositions.DefaultItemHeight = 20;
            clvPositions.FilterStronicowanieObslugaWewnetrzna = false;
            clvPositions.FilterTextBox = null;
            clvPositions.GridLineColor = System.Drawing.Color.Silver;
            clvPositions.GridLines = GridLines.Both;
            clvPositions.InactiveColors = false;
            clvPositions.ItemContextMenu = contextMenuStrip1;
            clvPositions.KonfigurujKolumny = true;
            clvPositions.Location = new System.Drawing.Point(12, 35);
            clvPositions.MultipleColumnSort = true;
            clvPositions.Name = "clvPositions";
            clvPositions.RozmiarStrony = 50;
            clvPositions.ScrollPoziomyKlawisz = true;
            clvPositions.Size = new System.Drawing.Size(857, 252);
            clvPositions.TabIndex = 3;
            clvPositions.ToolTipNaCalejKolumnie = false;
            clvPositions.VScrollBarValue = 0;
            clvPositions.DoubleClick += new EventHandler(clvPositions_DoubleClick);
            // 
            // FmZarzadzanieDostawa
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(881, 326);
            Controls.Add(btCancel);
            Controls.Add(clvPositions);
            Controls.Add(toolStrip1);
            Name = "FmZarzadzanieDostawa";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Lista pozycji z brakami";
            contextMenuStrip1.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
