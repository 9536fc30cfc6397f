/*
 * Lets the user give a destination category to each audit extension category that the parent
 * DlgAudit reports as checked, and keeps the results in two static dictionaries read through
 * GetAuditCategory. Loading builds one CategoryMapping row per checked category and records
 * caption-to-category pairs on the way. The second column is filled by typing, or by a
 * DlgSelectTree pick (F2 or the link) written into the last selected cell outside column 0. Accept
 * stores non-empty destinations only under an Enterprise licence, and the reset link clears both
 * dictionaries. Because the dictionaries are static, mappings outlive the dialog.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.admin.licenses;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    public class DlgKategorienMapping : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgKategorienMapping));
        private readonly DlgAudit _parentDialog;
        /// <summary>
        /// Target of SelectCategory: on load it is the first row's second cell, and after that any
        /// clicked or entered cell outside column 0. It stays null when the grid has no rows.
        /// </summary>
        private DataGridViewCell _latestCell;

        private IContainer components;
        private Button _btnCancel;
        private Button _btnAccept;
        private DataGridView _grid;
        private BindingSource KategorieMappingBindingSource;
        private LinkLabel _llDestinationCategories;
        private Label _lblCountAll;
        private DataGridViewTextBoxColumn auditCategoryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn destinationCategoryDataGridViewTextBoxColumn;
        private LinkLabel _llSelectCategory;

        /// <summary>
        /// Keyed by audit category name, valued by the chosen destination; only BtnAcceptClick
        /// writes it and only the reset link clears it.
        /// </summary>
        public static Dictionary<string, string> MapAuditCategories { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by the caption that IsChecked returns, valued by the fixed category name; it is
        /// filled only while rows are built, so captions resolve only after the rows have been
        /// built at least once.
        /// </summary>
        public static Dictionary<string, string> MapCaptionToCategory { get; } = new Dictionary<string, string>();

        private static string Edition
        {
            get { return DlgLicensesAudit.Edition; }
        }

        /// <summary>
        /// Resolves in two steps, caption to category and then category to destination, and returns
        /// the caption unchanged on any miss. E.g. if caption "X" maps to "Größe unter 100 kB" and
        /// that maps to "Klein", "X" yields "Klein", while an unmapped "Y" yields "Y". A null name
        /// throws, since Dictionary keys cannot be null.
        /// </summary>
        public static string GetAuditCategory(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!MapCaptionToCategory.ContainsKey(name))
                {
                    return name;
                }
                string category = MapCaptionToCategory[name];
                return MapAuditCategories.ContainsKey(category) ? MapAuditCategories[category] : name;
            }
        }

        /// <summary>
        /// Takes the category name directly and returns an empty string rather than the input on a
        /// miss, so a row for an unmapped category gets no destination instead of its own name.
        /// </summary>
        private static string GetAuditCategoryInternal(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                return MapAuditCategories.ContainsKey(name) ? MapAuditCategories[name] : string.Empty;
            }
        }

        /// <summary>
        /// Blocks until the dialog closes; the outcome is read afterwards from the static
        /// dictionaries, not returned.
        /// </summary>
        public static void MapCategories(DlgAudit parent)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgKategorienMapping dialog = new DlgKategorienMapping(parent);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// IsChecked both filters and supplies the caption, which is stored against the category so
        /// GetAuditCategory can translate from caption later. Repeated calls overwrite the caption
        /// entry instead of failing.
        /// </summary>
        private void AddIfChecked(ICollection<CategoryMapping> lst, string category)
        {
            using (LogManager.GetTracer(Logger))
            {
                string caption;
                if (!_parentDialog.IsChecked(category, out caption))
                {
                    return;
                }
                MapCaptionToCategory[caption] = category;
                lst.Add(new CategoryMapping(category, GetAuditCategoryInternal(category)));
            }
        }

        /// <summary>
        /// Row order follows these calls. Each string is both the argument to IsChecked and the key
        /// looked up in MapAuditCategories, so renaming one loses any mapping stored under the old
        /// name.
        /// </summary>
        private IEnumerable<CategoryMapping> GetAuditCategories()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<CategoryMapping> list = new List<CategoryMapping>();
                AddIfChecked(list, "Größe 201 - 300 kB");
                AddIfChecked(list, "Größe 101 - 200 kB");
                AddIfChecked(list, "Größe unter 100 kB");
                AddIfChecked(list, "Breite 601 - 800 px");
                AddIfChecked(list, "Breite 401 - 600 px");
                AddIfChecked(list, "Breite unter 400 px");
                AddIfChecked(list, "Höhe 481 - 600 px");
                AddIfChecked(list, "Höhe 301 - 480 px");
                AddIfChecked(list, "Höhe unter 300 px");
                AddIfChecked(list, "Qualität unbeschriftet");
                AddIfChecked(list, "Qualität ohne Kategorie");
                AddIfChecked(list, "Qualität ohne Autor");
                AddIfChecked(list, "Qualität ohne Datum");
                AddIfChecked(list, "Qualität ohne EXIF Daten");
                AddIfChecked(list, "Qualität ohne Schlagworte");
                AddIfChecked(list, "Qualität ohne Ortsangabe");
                AddIfChecked(list, "Qualität ohne Sichtbarkeitsgruppe");
                AddIfChecked(list, "Qualität ohne DSGVO");
                AddIfChecked(list, "Qualität abgelaufene DSGVO");
                AddIfChecked(list, "Personen ohne Personen");
                AddIfChecked(list, "Personen eine Person");
                AddIfChecked(list, "Personen 2-3 Personen");
                AddIfChecked(list, "Personen 4-5 Personen");
                AddIfChecked(list, "Personen 6-8 Personen");
                AddIfChecked(list, "Personen mehr als 9 Personen");
                AddIfChecked(list, "Personen Portraits");
                AddIfChecked(list, "Personen Selfies");
                AddIfChecked(list, "Format Bilder im Querformat");
                AddIfChecked(list, "Format Bilder im Hochformat");
                AddIfChecked(list, "Format Quadratische Bilder");
                AddIfChecked(list, "Format Schwarz-Weiß Bilder");
                return list.ToArray();
            }
        }

        /// <summary>
        /// Load is hooked here so the rows are built only when the form is shown; outside
        /// subclasses the dialog opens through MapCategories.
        /// </summary>
        protected DlgKategorienMapping(DlgAudit parent)
        {
            using (LogManager.GetTracer(Logger))
            {
                _parentDialog = parent;
                InitializeComponent();
                Load += OnLoad;
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GridFormatter.ApplyDefaultGridStyle(_grid);
                // Clearing first detaches the designer's binding source before the new row list
                // replaces it.
                _grid.DataSource = null;
                _grid.DataSource = SortableBindingList<CategoryMapping>.GetList(GetAuditCategories());
                // AllowUserToAddRows is off, so RowCount counts only real category rows.
                _lblCountAll.Text = string.Format("{0} Kategorien", _grid.RowCount);
                // The designer sets KeyPreview, so the form sees F2 and Escape even while the grid
                // has focus.
                KeyDown += OnKeyDown;
                _grid.CellClick += OnGridCellClick;
                // CellEnter shares the click handler so keyboard navigation also moves the pick
                // target.
                _grid.CellEnter += OnGridCellClick;
                try
                {
                    // With no checked categories Rows[0] throws, and the catch leaves _latestCell
                    // null, which SelectCategory treats as nothing to fill.
                    _latestCell = _grid.Rows[0].Cells[1];
                }
                catch
                {
                    _latestCell = null;
                    Logger.InfoFormat("Problem mit initialer Zelle...");
                }
            }
        }

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Header cells report index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                DataGridViewCell cell = _grid?.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell == null)
                {
                    return;
                }
                // Column 0 is the read-only audit category, so it never becomes the pick target.
                if (cell.ColumnIndex != 0)
                {
                    _latestCell = cell;
                }
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.F2)
                {
                    SelectCategory();
                    return;
                }
                if (e.KeyCode != Keys.Escape)
                {
                    return;
                }
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
            }
        }

        private void BtnAcceptClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Commits a cell still being typed into, so its text reaches the bound
                // CategoryMapping before the rows are read.
                _grid.EndEdit();
                // Without an Enterprise licence nothing is stored, and the dialog closes after the
                // notice.
                if (!DlgAudit.Instanz.IsEnterpriseLicensed)
                {
                    XMessageBox.Show("Die Zuordnung von Erweiterungskategorien auf eigene Kategorien steht ausschließlich in der " + Environment.NewLine + "Enterprise Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                    return;
                }
                for (int i = 0; i < _grid.RowCount; i++)
                {
                    CategoryMapping mapping = _grid.Rows[i].DataBoundItem as CategoryMapping;
                    // Rows left empty are skipped, which keeps any earlier mapping for that
                    // category; e.g. a category mapped to "A" whose cell is cleared still maps to
                    // "A" after Accept. Only the reset link removes mappings.
                    if (mapping != null && !string.IsNullOrEmpty(mapping.DestinationCategory))
                    {
                        MapAuditCategories[mapping.AuditCategory] = mapping.DestinationCategory;
                    }
                }
                Close();
            }
        }

        private void LlDestinationCategoriesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears both dictionaries at once, without Accept, so a later Cancel still leaves
                // them empty. The rebuild refills only the caption map, so every destination cell
                // starts empty.
                MapAuditCategories.Clear();
                MapCaptionToCategory.Clear();
                _grid.DataSource = SortableBindingList<CategoryMapping>.GetList(GetAuditCategories());
            }
        }

        private void SelectCategory()
        {
            using (LogManager.GetTracer(Logger))
            {
                string category = DlgSelectTree.SelectCategory();
                // Nothing is written when the picker returns no category.
                if (string.IsNullOrEmpty(category))
                {
                    return;
                }
                if (_latestCell == null)
                {
                    return;
                }
                _latestCell.Value = category;
                // Commits the new value the same way a typed entry would be committed.
                _grid.EndEdit();
            }
        }

        private void LlSelectCategory(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectCategory();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns bind by property name to CategoryMapping, with AuditCategory read-only and
        /// DestinationCategory editable, and AutoGenerateColumns is off so only these two show.
        /// ControlBox is off, so Escape and the two buttons are the ways to close.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _btnCancel = new Button();
            _btnAccept = new Button();
            _grid = new DataGridView();
            _llDestinationCategories = new LinkLabel();
            _lblCountAll = new Label();
            _llSelectCategory = new LinkLabel();
            auditCategoryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            destinationCategoryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            KategorieMappingBindingSource = new BindingSource(components);
            ((ISupportInitialize)_grid).BeginInit();
            ((ISupportInitialize)KategorieMappingBindingSource).BeginInit();
            SuspendLayout();
            // 
            // _btnCancel
            // 
            _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnCancel.Cursor = Cursors.Hand;
            _btnCancel.FlatAppearance.BorderSize = 0;
            _btnCancel.FlatStyle = FlatStyle.Flat;
            _btnCancel.Image = Resources.cancel24;
            _btnCancel.Location = new Point(527, 367);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new Size(27, 27);
            _btnCancel.TabIndex = 26;
            _btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += BtnCancelClick;
            // 
            // _btnAccept
            // 
            _btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnAccept.Cursor = Cursors.Hand;
            _btnAccept.FlatAppearance.BorderSize = 0;
            _btnAccept.FlatStyle = FlatStyle.Flat;
            _btnAccept.Image = Resources.Accept;
            _btnAccept.Location = new Point(494, 367);
            _btnAccept.Name = "_btnAccept";
            _btnAccept.Size = new Size(27, 27);
            _btnAccept.TabIndex = 25;
            _btnAccept.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnAccept.UseVisualStyleBackColor = true;
            _btnAccept.Click += BtnAcceptClick;
            // 
            // _grid
            // 
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToResizeColumns = false;
            _grid.AllowUserToResizeRows = false;
            _grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _grid.AutoGenerateColumns = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            _grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _grid.Columns.AddRange(new DataGridViewColumn[] { auditCategoryDataGridViewTextBoxColumn, destinationCategoryDataGridViewTextBoxColumn });
            _grid.DataSource = KategorieMappingBindingSource;
            _grid.Location = new Point(12, 12);
            _grid.Name = "_grid";
            _grid.Size = new Size(542, 349);
            _grid.TabIndex = 27;
            // 
            // _llDestinationCategories
            // 
            _llDestinationCategories.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _llDestinationCategories.AutoSize = true;
            _llDestinationCategories.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _llDestinationCategories.Location = new Point(12, 374);
            _llDestinationCategories.Name = "_llDestinationCategories";
            _llDestinationCategories.Size = new Size(120, 13);
            _llDestinationCategories.TabIndex = 96;
            _llDestinationCategories.TabStop = true;
            _llDestinationCategories.Text = "Abbildung zurücksetzen";
            _llDestinationCategories.LinkClicked += LlDestinationCategoriesLinkClicked;
            // 
            // _lblCountAll
            // 
            _lblCountAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _lblCountAll.Location = new Point(359, 374);
            _lblCountAll.Name = "_lblCountAll";
            _lblCountAll.Size = new Size(124, 13);
            _lblCountAll.TabIndex = 97;
            _lblCountAll.Text = "---";
            _lblCountAll.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _llSelectCategory
            // 
            _llSelectCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _llSelectCategory.AutoSize = true;
            _llSelectCategory.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _llSelectCategory.Location = new Point(159, 374);
            _llSelectCategory.Name = "_llSelectCategory";
            _llSelectCategory.Size = new Size(142, 13);
            _llSelectCategory.TabIndex = 98;
            _llSelectCategory.TabStop = true;
            _llSelectCategory.Text = "Kategorien auswählen (F2)...";
            _llSelectCategory.LinkClicked += LlSelectCategory;
            // 
            // auditCategoryDataGridViewTextBoxColumn
            // 
            auditCategoryDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            auditCategoryDataGridViewTextBoxColumn.DataPropertyName = "AuditCategory";
            auditCategoryDataGridViewTextBoxColumn.HeaderText = "Gewählte Erweiterungs-Kategorie";
            auditCategoryDataGridViewTextBoxColumn.Name = "auditCategoryDataGridViewTextBoxColumn";
            auditCategoryDataGridViewTextBoxColumn.ReadOnly = true;
            auditCategoryDataGridViewTextBoxColumn.Width = 250;
            // 
            // destinationCategoryDataGridViewTextBoxColumn
            // 
            destinationCategoryDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            destinationCategoryDataGridViewTextBoxColumn.DataPropertyName = "DestinationCategory";
            destinationCategoryDataGridViewTextBoxColumn.HeaderText = "Ziel-Erweiterungs-Kategorie";
            destinationCategoryDataGridViewTextBoxColumn.Name = "destinationCategoryDataGridViewTextBoxColumn";
            destinationCategoryDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            // 
            // KategorieMappingBindingSource
            // 
            KategorieMappingBindingSource.DataSource = typeof(CategoryMapping);
            // 
            // DlgKategorienMapping
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(566, 406);
            ControlBox = false;
            Controls.Add(_llSelectCategory);
            Controls.Add(_lblCountAll);
            Controls.Add(_llDestinationCategories);
            Controls.Add(_grid);
            Controls.Add(_btnCancel);
            Controls.Add(_btnAccept);
            KeyPreview = true;
            Name = "DlgKategorienMapping";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Erweiterungs-Kategorien-Zuordnung";
            ((ISupportInitialize)_grid).EndInit();
            ((ISupportInitialize)KategorieMappingBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
