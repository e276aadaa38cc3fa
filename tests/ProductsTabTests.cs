/*
 * Drives the Produkty module through its WinForms controls, calling private handlers by name with
 * Ui.Call and reading private fields with Ui.Field, then checks the outcome both on screen and in
 * the answers that env.Api returns from BaseLinker. Each test builds its own TestEnvironment and
 * runs its body through Ui.Run. The UI work is wrapped in a Modals scope, whose callback decides
 * each dialog's result and which collects the texts shown. The tests cover the category tree, the
 * article grid with sending, the product edit form, and the image manager with its two galleries.
 * The helpers read categories and products back from the API, press tree nodes with the right
 * button, write temporary PNG files of a chosen width and colour, and click gallery thumbnails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using GALBEVIA.Integrations.BaseLinker.GUI;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.Events;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using GALBEVIA.Integrations.BaseLinker.Services;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BaseLinker.Tests
{
    /// <summary>The Produkty tab: categories, products grid, edit form and images.</summary>
    public class ProductsTabTests
    {
        /// <summary>
        /// Reads back the names of every category stored in storage bl_1, so assertions see what
        /// BaseLinker holds rather than what the tree shows.
        /// </summary>
        private static string[] CategoryNames(TestEnvironment env) =>
            env.Api("getCategories", new { storage_id = "bl_1" })["categories"].Select(c => (string)c["name"]).ToArray();

        /// <summary>
        /// Asks for a single product of storage bl_1 and indexes the answer's products object by
        /// the same id it asked for.
        /// </summary>
        private static JToken Product(TestEnvironment env, string id) =>
            env.Api("getProductsData", new { storage_id = "bl_1", products = new[] { id } })["products"][id];

        /// <summary>
        /// Raises a right-button press two pixels inside the node's bounds. The tests press a node
        /// before each context-menu click so that the menu acts on that node.
        /// </summary>
        private static void Press(UcBaseLinkerCategories categories, TreeNode node) =>
            Ui.Call(categories, "tvCategories_MouseDown", node.TreeView, new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));

        [Fact]
        public void CategoriesAreAddedRenamedCheckedAndDeleted()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        // Starts the module form and takes the categories control from its private
                        // blCategories field.
                        var categories = Ui.Field<UcBaseLinkerCategories>(Ui.StartModule(), "blCategories");
                        var tree = Ui.Field<TreeView>(categories, "tvCategories");
                        // The tree has exactly one root. Renaming it later proves that its text is
                        // the configured main category name held in ConfigCommon, not a category
                        // stored in BaseLinker.
                        var root = tree.Nodes.Cast<TreeNode>().Single();
                        Assert.Equal("Kategoria Główna", root.Text);
                        Assert.Equal(new[] { "Kuchnia", "Książki" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                        Assert.Equal(new[] { "Kubki i szklanki", "Talerze" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                        // Pressing Książki before the Add click makes the new category its only
                        // child, stored in BaseLinker as Nowa Kategoria.
                        Press(categories, root.Nodes[1]);
                        Ui.Call(categories, "ctxAddCategory_Click", null, EventArgs.Empty);
                        var added = root.Nodes[1].Nodes.Cast<TreeNode>().Single();
                        Assert.Contains("Nowa Kategoria", CategoryNames(env));

                        // A name with a comma and an empty name are both refused: each sets
                        // CancelEdit and shows its own message.
                        var refused = new NodeLabelEditEventArgs(added, "Kuchnia, Łazienka");
                        Ui.Call(categories, "tvCategories_AfterLabelEdit", tree, refused);
                        var empty = new NodeLabelEditEventArgs(added, "");
                        Ui.Call(categories, "tvCategories_AfterLabelEdit", tree, empty);
                        Assert.True(refused.CancelEdit && empty.CancelEdit);
                        Assert.Contains("Nazwa zawiera nieprawidłowe znaki", modals.All);
                        Assert.Contains("Nazwa Kategorii nie może być pusta !", modals.All);

                        // A valid name renames the stored category in place, since Nowa Kategoria
                        // is gone afterwards. The node's Category keeps parent_id 4, the id of
                        // Książki, under which it was added.
                        Ui.Call(categories, "tvCategories_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added, "Poradniki"));
                        Assert.Contains("Poradniki", CategoryNames(env));
                        Assert.DoesNotContain("Nowa Kategoria", CategoryNames(env));
                        Assert.Equal(4, ((Category)added.Tag).parent_id);

                        // A rename that BaseLinker refuses, as for a category deleted there meanwhile, keeps the old name.
                        env.Api("deleteCategory", new { storage_id = "bl_1", category_id = 3 });
                        // Talerze is the second child of Kuchnia. The server's Unknown category_id
                        // text is shown, and the node's Category keeps its old name.
                        var plates = root.Nodes[0].Nodes[1];
                        var gone = new NodeLabelEditEventArgs(plates, "Półmiski");
                        Ui.Call(categories, "tvCategories_AfterLabelEdit", tree, gone);
                        Assert.True(gone.CancelEdit);
                        Assert.Equal("Talerze", ((Category)plates.Tag).name);
                        Assert.Contains("Unknown category_id", modals.All);

                        // Renaming the root changes only ConfigCommon.MainCategoryname; no
                        // category of that name reaches BaseLinker.
                        Ui.Call(categories, "tvCategories_AfterLabelEdit", tree, new NodeLabelEditEventArgs(root, "Mój sklep"));
                        Assert.Equal("Mój sklep", ConfigCommon.MainCategoryname);
                        Assert.DoesNotContain("Mój sklep", CategoryNames(env));
                        // A right click on the root opens ctxCategory, which is then closed.
                        // Delete must be disabled for the root.
                        Ui.Call(categories, "tvCategories_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(root, MouseButtons.Right, 1, root.Bounds.X + 2, root.Bounds.Y + 2));
                        Ui.Field<ContextMenuStrip>(categories, "ctxCategory").Close();
                        Assert.False(Ui.Field<ToolStripMenuItem>(categories, "ctxDeleteCategory").Enabled);

                        // SelectedCategory_Changed is static, so the listener is attached only
                        // around the selection change. Selecting Kuchnia must both raise the event
                        // with that node's Category and fill the details property grid.
                        Category told = null;
                        SelectedCategory_ChangedEventHandler listener = (s, e) => told = e.SelectedCategory;
                        SelectedCategoryChangedNotifier.SelectedCategory_Changed += listener;
                        tree.SelectedNode = root.Nodes[0];
                        SelectedCategoryChangedNotifier.SelectedCategory_Changed -= listener;
                        Assert.Equal("Kuchnia", told.name);
                        Assert.Equal("Kuchnia", ((CategoryDetailsViewModel)Ui.Field<PropertyGrid>(categories, "pgCategoryDetails").SelectedObject).CategoryName);

                        // Deleting Poradniki removes it from BaseLinker and from the tree, which
                        // leaves Książki with no children.
                        Press(categories, added);
                        Ui.Call(categories, "ctxDeleteCategory_Click", null, EventArgs.Empty);
                        Assert.DoesNotContain("Poradniki", CategoryNames(env));
                        Assert.Empty(tree.Nodes[0].Nodes[1].Nodes);
                    }
                });
        }

        [Fact]
        public void GridListsTheSelectedCategoryAndSendsSelectedArticlesPricedWithStock()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    // Two mapping rows are written before the module starts. Article 1 is linked
                    // to product 102 in category 2, while article 3 has no product and no category
                    // yet.
                    var mapping = new ArticleBaseLinkerService();
                    mapping.InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(1, "102", "2"), false);
                    mapping.InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(3, null, null), false);
                    // Every dialog is confirmed with OK except the floating progress bar, which
                    // gets None.
                    using (var modals = new Modals(dialog => dialog is FrmFloatingProgressBar ? DialogResult.None : DialogResult.OK))
                    {
                        var form = Ui.StartModule();
                        var grid = Ui.Field<UcArticleIntegrationGrid>(form, "ucArticleIntegrationGrid");
                        var tree = Ui.Field<TreeView>(Ui.Field<UcBaseLinkerCategories>(form, "blCategories"), "tvCategories");
                        // Selecting the first subcategory of Kuchnia lists only KUB-001. Selecting
                        // the root lists both mapped articles; article 2, which has no mapping row
                        // here, is not listed.
                        tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                        Assert.Equal(new[] { "KUB-001" }, grid.Articles.Select(a => a.PrefixIndex));
                        tree.SelectedNode = tree.Nodes[0];
                        Assert.Equal(new[] { "KUB-001", "SZK-003" }, grid.Articles.Select(a => a.PrefixIndex));

                        var rows = Ui.Field<DataGridView>(grid, "dgvArticles");
                        Assert.Equal("SZK-003", rows.Rows[1].Cells[0].Value);
                        // Sending every row must produce no per-article error text, which the
                        // check spots as the SKU followed by a colon.
                        rows.SelectAll();
                        grid.SendSelectedToBaseLinker();
                        Assert.DoesNotContain(modals.Texts, t => t.Contains("SZK-003:") || t.Contains("KUB-001:"));

                        // Article 3 had no product, so sending it created one, and its new id is
                        // read from the mapping row. Prices arrive as gross price_brutto and
                        // quantity as stock. The new product's category_id is 0 because its row
                        // had no category, while KUB-001 keeps category 2 from its row.
                        var sent = new ArticleBaseLinkerService().GetArticle_BaseLinkerCommand().Single(a => a.ArtId == 3);
                        var glass = Product(env, sent.ProductId);
                        Assert.Equal(9.84m, (decimal)glass["price_brutto"]);
                        Assert.Equal(58, (int)glass["quantity"]);
                        Assert.Equal(0, (int)glass["category_id"]);
                        var mug = Product(env, "102");
                        Assert.Equal(24.60m, (decimal)mug["price_brutto"]);
                        Assert.Equal(15, (int)mug["quantity"]);
                        Assert.Equal(2, (int)mug["category_id"]);
                    }
                });
        }

        [Fact]
        public void EditFormFromTheGridShowsTheArticleAndAktualizujSendsTheEdits()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    // Maps article 2, TAL-002, to existing product 101 in category 3, Talerze, so
                    // the edit form opens on that product.
                    new ArticleBaseLinkerService().InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(2, "101", "3"), false);
                    // A till's letter for the same 23% rate: two designations share the article's rate.
                    OrdersTabTests.Erp("INSERT INTO stawki_vat VALUES (6, 'A', 23)");
                    IProduct told = null;
                    Product_ChangedEventHandler listener = (s, e) => told = e.Product;
                    var checkedForm = false;
                    // While the edit form is shown, the callback checks the fields loaded from the
                    // article, changes the name and the category, and presses btnUpdate. It then
                    // closes the form with Cancel; every other dialog gets OK.
                    using (new Modals(dialog =>
                    {
                        if (!(dialog is FrmBaseLinkerEditDetailsProduct edit))
                            return DialogResult.OK;
                        var details = Ui.Field<UcBaseLinkerProductEditDetails>(edit, "ucProductDetailsTab");
                        Assert.Equal("Talerz obiadowy 27cm", Ui.Field<TextBox>(details, "tbName").Text);
                        // The expected price is formatted with the current culture, so its decimal
                        // separator matches the text box.
                        Assert.Equal((36.90m).ToString("0.00"), Ui.Field<TextBox>(details, "tbPriceBrutto").Text);
                        // Two VAT designations now share 23%, and the combo must still select an
                        // item whose Value is 23.
                        Assert.Equal(23, ((TaxRate)Ui.Field<ComboBox>(details, "cbTaxRate").SelectedItem).Value);
                        Assert.Equal("20", Ui.Field<TextBox>(details, "tbQuantity").Text);
                        var category = Ui.Field<ComboBox>(details, "cbCategory");
                        Assert.Equal("Talerze", ((Category)category.SelectedItem).name);

                        Ui.Field<TextBox>(details, "tbName").Text = "Talerz płytki 27cm";
                        category.SelectedItem = category.Items.Cast<Category>().Single(c => c.name == "Kuchnia");
                        Ui.Field<Button>(edit, "btnUpdate").PerformClick();
                        checkedForm = true;
                        return DialogResult.Cancel;
                    }))
                    {
                        var grid = Ui.Field<UcArticleIntegrationGrid>(Ui.StartModule(), "ucArticleIntegrationGrid");
                        // Product_Changed is static, so the listener is attached only around the
                        // double click that opens the form.
                        ProductUpdateNotifier.Product_Changed += listener;
                        Ui.Call(grid, "dgvArticles_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                        ProductUpdateNotifier.Product_Changed -= listener;
                    }
                    // checkedForm proves that the edit form really opened; otherwise the
                    // callback's assertions would never have run.
                    Assert.True(checkedForm);
                    // The update reaches BaseLinker with the new name and with category 1,
                    // Kuchnia. The mapping row's CategoryId follows it, and Product_Changed
                    // carries the edited name.
                    Assert.Equal("Talerz płytki 27cm", (string)Product(env, "101")["name"]);
                    Assert.Equal(1, (int)Product(env, "101")["category_id"]);
                    Assert.Equal("1", new ArticleBaseLinkerService().GetArticle_BaseLinkerCommand().Single().CategoryId);
                    Assert.Equal("Talerz płytki 27cm", told.Name);
                });
        }

        /// <summary>
        /// Writes a solid-colour PNG of the given size to a unique temp file and returns its path.
        /// The width is what later assertions use to tell the images apart after they pass through
        /// BaseLinker.
        /// </summary>
        private static string Png(int width, Color color, int height = 10)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(path);
            }
            return path;
        }

        private static void Click(UcPictureGallery gallery, string image)
        {
            // Finds the thumbnail whose Tag is the very object stored under that image key, and
            // left-clicks it so the next menu action works on that image.
            var box = gallery.Controls.Cast<Control>().Single(c => c.Tag == gallery.ImagesInfo[image]);
            Ui.Call(gallery, "SelectablePictureBox_MouseClick", box, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        [Fact]
        public void ImagesAreSentSetAsMainDeletedAndLimited()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    string url = null;
                    var previewSize = Size.Empty;
                    // Dialog answers are set here. FrmPicturePreview records its size and is
                    // cancelled. FrmAddUrl gets the url padded with spaces, which must be trimmed
                    // because a later check expects the bare url. Every other dialog gets Yes.
                    using (var modals = new Modals(dialog =>
                    {
                        if (dialog is FrmPicturePreview)
                            previewSize = dialog.Size;
                        if (!(dialog is FrmAddUrl address))
                            return dialog is FrmPicturePreview ? DialogResult.Cancel : DialogResult.Yes;
                        Ui.Field<TextBox>(address, "tbUrl").Text = " " + url + " ";
                        return DialogResult.OK;
                    }))
                    {
                        Ui.StartModule();
                        // Opens the edit form straight on product 102 in category 2 and switches
                        // to the images tab.
                        var edit = new FrmBaseLinkerEditDetailsProduct(1, "102", new Category(2, "Kubki i szklanki", 1));
                        edit.Show();
                        var tabs = Ui.Field<TabControl>(edit, "tabControl");
                        tabs.SelectedTab = tabs.TabPages["tpImages"];
                        var manager = Ui.Field<UcBaseLinkerImageManager>(edit, "ucImageManagerTab");
                        var source = Ui.Field<UcPictureGallery>(manager, "picGalSource");
                        var shop = Ui.Field<UcPictureGallery>(manager, "picGalBaseLinker");

                        // Two local images, 10 and 20 pixels wide, are selected and sent.
                        // BaseLinker then lists two images, the shop gallery's keys match them in
                        // the same order, and the first one is the 10-pixel image.
                        manager.LocalSourceImages = new[] { Png(10, Color.Red), Png(20, Color.Green) };
                        source.SelectedImagesInformation = source.ImagesInfo.Values.ToList();
                        Ui.Call(manager, "AddImageToBaseLinker_Click", null, EventArgs.Empty);
                        var images = Product(env, "102")["images"].Select(i => (string)i).ToArray();
                        Assert.Equal(2, images.Length);
                        Assert.Equal(images, shop.ImagesInfo.Keys);
                        using (var first = Image.FromFile(shop.ImagesInfo[images[0]].OriginalPath))
                            Assert.Equal(10, first.Width);

                        // Setting the second image as main moves it first in BaseLinker, so
                        // swapped[0] is the 20-pixel image. The details tab's main picture follows
                        // it, and btnRefresh loads it again after it has been cleared.
                        Click(shop, images[1]);
                        Ui.Call(manager, "setAsMainImageToolStripMenuItem_Click", null, EventArgs.Empty);
                        var swapped = Product(env, "102")["images"].Select(i => (string)i).ToArray();
                        using (var main = Image.FromFile(shop.ImagesInfo[swapped[0]].OriginalPath))
                            Assert.Equal(20, main.Width);
                        var detailsImage = Ui.Field<PictureBox>(Ui.Field<UcBaseLinkerProductEditDetails>(edit, "ucProductDetailsTab"), "pbMainImage");
                        Assert.Equal(20, detailsImage.Image.Width);
                        detailsImage.Image = null;
                        tabs.SelectedTab = tabs.TabPages["tpGeneral"];
                        Ui.Field<Button>(edit, "btnRefresh").PerformClick();
                        Assert.Equal(20, detailsImage.Image.Width);
                        tabs.SelectedTab = tabs.TabPages["tpImages"];

                        // Deleting swapped[1], the 10-pixel image, leaves only the main image.
                        Click(shop, swapped[1]);
                        Ui.Call(manager, "deleteImageFromBaseLinkerToolStripMenuItem_Click", null, EventArgs.Empty);
                        Assert.Single(Product(env, "102")["images"]);

                        // The remaining image's url is added through the URL dialog. It replaces
                        // the null local list, and its file in the source gallery is the 20-pixel
                        // image.
                        url = (string)Product(env, "102")["images"][0];
                        manager.LocalSourceImages = null;
                        Ui.Call(manager, "AddImageAsUrlMenuStripItem_Click", null, EventArgs.Empty);
                        Assert.Equal(new[] { url }, manager.LocalSourceImages);
                        using (var added = Image.FromFile(source.ImagesInfo[url].OriginalPath))
                            Assert.Equal(20, added.Width);
                        Ui.Call(manager, "pbMainImage_DoubleClick", null, EventArgs.Empty);
                        Assert.Contains(modals.Texts, t => t.StartsWith("Podgląd obrazu"));
                        // An image taller than the screen is previewed within it.
                        manager.LocalSourceImages = new[] { Png(20, Color.Blue, Screen.PrimaryScreen.Bounds.Height + 500) };
                        Ui.Call(source.Controls.OfType<PictureBox>().Single(), "OnDoubleClick", EventArgs.Empty);
                        Assert.InRange(previewSize.Height, 1, Screen.PrimaryScreen.Bounds.Height);

                        // Sixteen new images plus the one already stored make 17. The send is
                        // refused with that total in the message, and BaseLinker still holds a
                        // single image.
                        manager.LocalSourceImages = Enumerable.Range(0, 16).Select(i => Png(5 + i, Color.Blue)).ToArray();
                        source.SelectedImagesInformation = source.ImagesInfo.Values.ToList();
                        Ui.Call(manager, "AddImageToBaseLinker_Click", null, EventArgs.Empty);
                        Assert.Contains("Łączna liczba obrazów (17)", modals.All);
                        Assert.Single(Product(env, "102")["images"]);

                        // Switching to large thumbnails resizes the existing picture boxes to
                        // ThumbSizeLargeWidth.
                        Ui.Call(shop, "LargeThumbinailsToolStripMenuItem_Click", null, EventArgs.Empty);
                        Assert.Equal(ThumbinailsMode.Large, shop.ThumbinailsMode);
                        Assert.Equal(shop.ThumbSizeLargeWidth, shop.Controls.OfType<PictureBox>().First().Width);
                    }
                });
        }
    }
}
