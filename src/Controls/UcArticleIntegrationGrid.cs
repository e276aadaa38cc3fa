/*
 * Shows ArticleBaseLinker rows in a virtual-mode grid, filtered by the category that
 * SelectedCategoryChangedNotifier reports. All rows are read again from ArticleBaseLinkerService
 * after each change: a category switch, closing the edit dialog, or a send. SetCategories supplies
 * the category list, and SetContractor must be called before sending, otherwise sending does
 * nothing. A send runs SendArticle for each selected row on the progress form's background worker,
 * collects the error of each article, and shows them all together once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Entities.SelroTro;
using GALBEVIA.Integrations.BaseLinker.GUI.Events;
using GALBEVIA.Integrations.BaseLinker.GUI.Extension;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using GALBEVIA.Integrations.BaseLinker.Services;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    /// <summary>
    /// The articles linked to BaseLinker (article_baseLinker rows) in the category selected in the
    /// tree: a double-click opens the product edit form, "Wyślij do BaseLinker" sends the selected ones.
    /// </summary>
    public class UcArticleIntegrationGrid : UserControl
    {
        private const string STR_MSG_SENDING = "Wysyłanie produktów do BaseLinker-a: {0} z {1}";
        private const string STR_CAPTION_SENDING = "Wysyłanie produktów";

        private readonly DataGridView dgvArticles = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false
        };
        private readonly Button btnSendToBaseLinker = new Button { Text = "Wyślij do BaseLinker", Dock = DockStyle.Top, Height = 28 };

        /// <summary>
        /// The backing list of the virtual grid: grid row i is _articles[i], so the list is
        /// replaced only together with resetting RowCount.
        /// </summary>
        private List<ArticleBaseLinker> _articles = new List<ArticleBaseLinker>();
        /// <summary>
        /// The full list from SetCategories, used to find an article's own category; null until
        /// that call.
        /// </summary>
        private Category[] _categories;
        private Category _selectedCategory;
        /// <summary>
        /// Null until SetContractor is called, and while it is null SendSelectedToBaseLinker
        /// returns at once.
        /// </summary>
        private ContractorPriceInfo _contractor;

        public UcArticleIntegrationGrid()
        {
            AddColumn("PrefixIndex", "Indeks");
            AddColumn("Name", "Nazwa");
            AddColumn("ProductId", "Id produktu BaseLinker");
            AddColumn("CategoryId", "Id kategorii");
            Controls.Add(dgvArticles);
            Controls.Add(btnSendToBaseLinker);
            // Virtual mode stores no cell values: each one is read on demand from the article at
            // that row, with the column's DataPropertyName passed to GetDataPropertyValue.
            dgvArticles.CellValueNeeded += (s, e) => e.Value = _articles[e.RowIndex].GetDataPropertyValue(dgvArticles.Columns[e.ColumnIndex].DataPropertyName);
            dgvArticles.CellDoubleClick += dgvArticles_CellDoubleClick;
            btnSendToBaseLinker.Click += (s, e) => SendSelectedToBaseLinker();
        }

        public IReadOnlyList<ArticleBaseLinker> Articles => _articles;

        public void SetCategories(Category[] categories)
        {
            _categories = categories;
            LoadArticles();
        }

        public void SetContractor(ContractorPriceInfo contractor)
        {
            _contractor = contractor;
        }

        public void SetControlListViewStates(bool enable)
        {
            dgvArticles.Enabled = btnSendToBaseLinker.Enabled = enable;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The static event keeps a reference to this control, so subscribing on handle
            // creation and unsubscribing on handle destruction pairs the two; the designer never
            // subscribes.
            if (!DesignMode)
                SelectedCategoryChangedNotifier.SelectedCategory_Changed += SelectedCategory_Changed;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            SelectedCategoryChangedNotifier.SelectedCategory_Changed -= SelectedCategory_Changed;
            base.OnHandleDestroyed(e);
        }

        private void SelectedCategory_Changed(object sender, SelectedCategoryEventArgs e)
        {
            _selectedCategory = e.SelectedCategory;
            LoadArticles();
        }

        /// <summary>The rows of the selected category; the root (no category) shows them all.</summary>
        private void LoadArticles()
        {
            var all = new ArticleBaseLinkerService().GetArticle_BaseLinkerCommand();
            // A null selection, the root, keeps every row; otherwise the string CategoryId is
            // compared with the numeric id as text, so category_id 12 matches "12".
            _articles = _selectedCategory == null ? all : all.Where(a => a.CategoryId == _selectedCategory.category_id.ToString()).ToList();
            // Dropping to 0 first makes the grid discard its rows even when the new count equals
            // the old one.
            dgvArticles.RowCount = 0;
            dgvArticles.RowCount = _articles.Count;
            dgvArticles.Invalidate();
        }

        private void AddColumn(string dataPropertyName, string header)
        {
            dgvArticles.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dataPropertyName, Name = "col" + dataPropertyName, HeaderText = header });
        }

        private void dgvArticles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header has row index -1.
            if (e.RowIndex < 0)
                return;
            var article = _articles[e.RowIndex];
            // Uses the article's own category from the full list, and falls back to the tree
            // selection when the list is unset or has no match.
            var category = _categories?.FirstOrDefault(c => c.category_id.ToString() == article.CategoryId) ?? _selectedCategory;
            using (var form = new FrmBaseLinkerEditDetailsProduct(article.ArtId, article.ProductId, category) { Categories = _categories })
                form.ShowDialog(this);
            // Reloads after the dialog closes, whatever its result.
            LoadArticles();
        }

        /// <summary>
        /// Sends each selected article as a product built from the ERP article, priced for the
        /// technical contractor, with its calculated stock, into its category or the selected one;
        /// the returned product id is stored in its row.
        /// </summary>
        public void SendSelectedToBaseLinker()
        {
            // Rows are sent in the order of their index text, not in the order they were selected.
            var selected = dgvArticles.SelectedRows.Cast<DataGridViewRow>().Select(r => _articles[r.Index]).OrderBy(a => a.PrefixIndex).ToList();
            if (selected.Count == 0 || _contractor == null)
                return;
            var errors = new List<string>();
            var progress = new FrmFloatingProgressBar(selected.Count);
            progress.Worker.DoWork += (s, e) =>
            {
                // Stops early when the form's Cancel flag or the worker's cancellation is set;
                // articles already sent stay sent.
                for (var i = 0; i < selected.Count && !progress.Cancel && !progress.Worker.CancellationPending; i++)
                {
                    // Reports the 0-based position, not a percentage: the handler puts it on the
                    // bar and shows it plus one in the text, so the third of 5 reads "3 z 5".
                    progress.Worker.ReportProgress(i);
                    // Runs on the worker thread; errors is read only after ShowDialog returns, and
                    // by then the worker has finished.
                    var error = SendArticle(selected[i]);
                    if (error != null)
                        errors.Add(selected[i].PrefixIndex + ": " + error);
                }
            };
            progress.Worker.ProgressChanged += (s, e) =>
            {
                progress.ProgressBar.Value = e.ProgressPercentage;
                progress.ProgressText = string.Format(STR_MSG_SENDING, e.ProgressPercentage + 1, selected.Count);
            };
            // Completion closes the form, which lets ShowDialog return; an exception from
            // SendArticle also ends the loop here, and this handler only closes the form.
            progress.Worker.RunWorkerCompleted += (s, e) => progress.Close();
            // The work starts only once the form is visible.
            progress.Shown += (s, e) => progress.RunWorker();
            progress.ShowDialog(this);
            progress.Dispose();
            LoadArticles();
            if (errors.Count > 0)
                MessageBox.Show(string.Join(Environment.NewLine, errors), STR_CAPTION_SENDING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Builds one product from the ERP article and sends it, returning the error text from
        /// ProductHelper.SendProduct, or null.
        /// </summary>
        private string SendArticle(ArticleBaseLinker article)
        {
            var product = new ProductService().GetProductFromDB(article.ArtId);
            product.SetPrices(new ContractorPriceService().GetPrices(product, _contractor));
            // The stock comes back as text and is parsed as an int; text that is not a whole
            // number throws.
            product.Quantity = int.Parse(new StocksBaseLinkerService().CalculateArticleStock(article.ArtId.ToString()));
            // An article without its own category takes the selected category's id, or "0" when
            // nothing is selected.
            var categoryId = string.IsNullOrEmpty(article.CategoryId) ? (_selectedCategory?.category_id ?? 0).ToString() : article.CategoryId;
            product.CategoryId = int.Parse(categoryId);
            // The stored product id is sent along, so an article that is already mapped is sent
            // with that id.
            product.Id = article.ProductId;
            var productId = ProductHelper.SendProduct(product, out var error);
            // Only a returned id updates the mapping row, overwriting its product and category
            // with the values just sent.
            if (productId != null)
                new ArticleBaseLinkerService().InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(article.ArtId, productId, categoryId), true);
            return error;
        }
    }
}
