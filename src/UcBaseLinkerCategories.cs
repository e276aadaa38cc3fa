/*
 * Shows the BaseLinker categories of the first storage as a tree under one root node, lets the
 * user add, rename and delete them from a right-click menu, and shows the selected category
 * read-only in a property grid. LoadCategoriesTree fetches the storages once, fetches the
 * categories into the _categories cache, and rebuilds the tree from that cache. A mouse-down
 * stores the node under the cursor in _selectedNode, and the menu handlers act on that node.
 * Adding a category starts a label edit, and the rename handler sends the name to the service and
 * updates the cache. The root node has no Category in its Tag and stands for the main category,
 * whose name is kept in ConfigCommon.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.GUI.Events;
using GALBEVIA.Integrations.BaseLinker.GUI.Helpers;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using GALBEVIA.Integrations.BaseLinker.Services;
using GALBEVIA.Integrations.BaseLinker.Services.Config;
using GALBEVIA.Integrations.BaseLinker.Services.Service;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI
{
    public partial class UcBaseLinkerCategories : UserControl
    {
        /// <summary>
        /// Ostatni węzeł nad którym była mysz
        /// </summary>
        private TreeNode _lastNode;

        /// <summary>
        /// Magazyny
        /// </summary>
        private Storage[] _storages { get; set; }

        /// <summary>
        /// Pobrane kategorie
        /// </summary>
        private Category[] _categories { get; set; }

        #region Publiczne właściwości Kontrolki

        /// <summary>
        /// Categorie
        /// </summary>
        public Category[] Categories
        {
            // Returns the cached categories, adding a main category when none has the configured
            // main name, so lookups by name or id also find the root. Example: three cached
            // categories and no main one give a four-element array whose last item is Category(0,
            // main name, -1); _categories itself is not changed.
            get {  
                if (_categories == null) return null;
                if (_categories.Any(c => c.name == _mainCategoryName ))
                    return _categories;
                Category[] cats = new Category[_categories.Length + 1];
                for (int i = 0; i < _categories.Length; i++)
                {
                    cats[i] = _categories[i];
                }
                // Id 0 matches the parent id that ctxAddCategory uses for top-level categories and
                // the root key passed to GenerateTree.
                cats[_categories.Length] = new Category(0, _mainCategoryName, -1);
                return cats; }
        }

        /// <summary>
        /// Ustala czy dostaniętnych kategorii ztwaria sie podpowiedź
        /// </summary>
        public bool UseTollTip { get; set; }

        /// <summary>
        /// Ustalony wezeł w drzewi
        /// </summary>
        private TreeNode _selectedNode { get; set; }

        /// <summary>
        /// Wybrana kategoria
        /// </summary>
        public Category SelectedCategory
        {
            // The root node has no Tag, so selecting it yields null here, the same as having no
            // selection.
            get { 
                return _selectedNode == null ? null : (Category)(_selectedNode.Tag); }            
        }
        #endregion

        #region Pola prywatne
        /// <summary>
        /// Dymki tekstowe
        /// </summary>
        /// 
        private ToolTip _nodeTip = new ToolTip();


        /// <summary>
        /// Nazwa głównej kategorii
        /// </summary>
        private string _mainCategoryName = ConfigCommon.MainCategoryname;


        /// <summary>
        /// Szczegóły kategorii
        /// </summary>
        private string STR_CATEGORY_DETAILS = "Szczegóły Kategorii:";

        /// <summary>
        /// Identyfikator
        /// </summary>
        private readonly String STR_CATEGORY_ID = "Identyfikator";

        /// <summary>
        /// Nazwa
        /// </summary>
        private readonly String STR_CATEGORY_NAME = "Nazwa";

        /// <summary>
        /// Identyfikator nadrzędnej kategorii
        /// </summary>
        private readonly String STR_CATEGORY_PARENT_ID = "Identyfikator nadrzędnej kategorii";
        #endregion

        /// <summary>
        /// Konstruktor kontrolki
        /// </summary>
        public UcBaseLinkerCategories()
        {
            InitializeComponent();
            // Hover tips are off by default and appear only when the host turns them on.
            UseTollTip = false;
        }

        /// <summary>
        /// Ustawia drzewo kategorii
        /// </summary>
        public void LoadCategoriesTree()
        {
            // The name is read again so that the root label and the extra entry in Categories
            // follow the current config. GetCategories must run before Fill_tvCategories because
            // the tree is built from the _categories it sets.
            _mainCategoryName = ConfigCommon.MainCategoryname;
            GetCategories();
            Fill_tvCategories();
        }

        /// <summary>
        /// Pobiera kategorie
        /// </summary>
        private Category[] GetCategories()
        {
            // Storages are fetched once and kept; a failed fetch leaves null, so the next call
            // tries again.
            if (_storages == null)
                _storages = GetStorages();

            if (_storages != null)
            {
                // Only the first storage is used, here and in every add, rename and delete.
                string storageId = _storages[0].storage_id;
                CategoriesService categoriesService = new CategoriesService();
                string errors = string.Empty;

                // The cache is assigned before the error check, so it holds whatever the service
                // returned even when an error is shown and null is returned.
                _categories = categoriesService.GetCategories(storageId, out errors);

                if (!string.IsNullOrEmpty(errors))
                {
                    MessageBox.Show(errors);
                    return null;
                }
                else
                    return _categories;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Brak magazynów!");
                return null;
            }
        }

        /// <summary>
        /// Pobiera listę wszystkich kategorii
        /// </summary>
        /// <returns>Lista kategorii</returns>
        public Category[] GetCategoryList()
        {
            return GetCategories();
        }

        /// <summary>
        /// Pobiera nazwę kategorii na podstawie id
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        internal string GetCategoryName(int categoryId)
        {
            if (Categories == null)
                return string.Empty;

            // First throws InvalidOperationException when no category has this id; id 0 resolves
            // to the main name through the extra entry in Categories.
            return Categories.Where(x => (x.category_id == categoryId)).Select(x => x.name).First();
        }
        
        /// <summary>
        /// Pobiera id kategorii na podstawie jej nazwy
        /// </summary>
        /// <param name="categoryName">nazwa Kategorii</param>
        /// <returns>Identyfikator kategorii</returns>
        internal string GetCategoryId(string categoryName)
        {
            if (Categories == null)
                return string.Empty;

            try
            {
                // An unknown name makes First throw, and the catch logs it and returns an empty
                // string; the main name gives "0" when it is not in the cache.
                return Categories.Where(x => (x.name == categoryName)).Select(x => x.category_id).First().ToString();
            }
            catch (Exception ex)
            {
                new LogService().ZapiszBlad("Baselinker - GetCategoryId",
                    "Pobieranie id kategorii", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Pobiera magazyn Baselinker
        /// </summary>
        /// <returns></returns>
        private Storage[] GetStorages()
        {
            StorageService storageService = new StorageService();
            Storage[] storage = storageService.GetStorages(out String errors);

            // A non-empty error string takes precedence over any returned array: the message is
            // shown and null is returned.
            if (!string.IsNullOrEmpty(errors))
            {
                MessageBox.Show(errors);
                return null;
            }
            else
                return storage;
        }

        /// <summary>
        /// Wypełnienie Treeview
        /// </summary>
        private void Fill_tvCategories()
        {
            // The tree is cleared before the null check, so it stays empty when categories could
            // not be loaded.
            tvCategories.Nodes.Clear();

            if (_categories == null)
                return;
            tvCategories.BeginUpdate();

            // Builds the hierarchy from category_id and parent_id, with 0 as the parent key of
            // top-level categories.
            var source = BaseLinkerHelpers.
                GenerateTree(_categories, (i => i.category_id), (i => i.parent_id), 0);

            // The root node gets no Tag, and the handlers below treat a null Tag as the main
            // category.
            var firstNode = new TreeNode(_mainCategoryName, Helpers_GUI.GetTreeChildrens(source));

            tvCategories.Nodes.Add(firstNode);
            // The root starts selected both in the tree and in _selectedNode, so menu actions work
            // before any click.
            _selectedNode=tvCategories.SelectedNode = firstNode;

            tvCategories.EndUpdate();
            tvCategories.ExpandAll();
            tvCategories.Refresh();
        }

        /// <summary>
        /// Obsługuje wyświetlanie podpowiedzi
        /// </summary>
        private void tvCategories_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            _lastNode = e.Node;

            _nodeTip.ReshowDelay = 100;
            _nodeTip.ShowAlways = true;

            _nodeTip.ToolTipTitle = STR_CATEGORY_DETAILS;
            Point ToolTipPosition = this.PointToClient(Control.MousePosition);
            // Moves the tip 15 px right and 25 px down from the cursor so that it does not sit
            // under the pointer.
            ToolTipPosition.Offset(15, 25);
            Category nodeCategory = ((Category)(e.Node.Tag));

            if (nodeCategory != null)
            {
                if (UseTollTip)
                {
                    _nodeTip.Show(STR_CATEGORY_ID + ":" + nodeCategory.category_id + " ,"+Environment.NewLine 
                   + STR_CATEGORY_NAME + ":" +  e.Node.Text+" ,"+ Environment.NewLine
                   +STR_CATEGORY_PARENT_ID+":" + nodeCategory.parent_id, this, ToolTipPosition);
                }
            }
            else
            {
                if (UseTollTip)
                {
                    // The root node has no Category, so its tip shows the literal words
                    // category_id and parent_id instead of values.
                    _nodeTip.Show(STR_CATEGORY_ID + ":category_id ," + Environment.NewLine
              + STR_CATEGORY_NAME + ":" + e.Node.Text + "," + Environment.NewLine
              + STR_CATEGORY_PARENT_ID + ": parent_id",this, ToolTipPosition);

                }
            }
        }

        /// <summary>
        /// Ukrywa wyświetlanie dymków gdy mysz nie znajduje sie nad widżetem
        /// </summary>
        private void tvCategories_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the cursor in tree coordinates; the tip is hidden only when the cursor is
            // over no node.
            if (tvCategories.GetNodeAt(tvCategories.PointToClient(Control.MousePosition)) == null)
            {
                _nodeTip.Hide(this);
            }
        }

        /// <summary>
        /// Otworzenie menu kontekstowego
        /// </summary>                        
        private void tvCategories_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //wyjdź jeśli nie kliknięto prawym przyciskiem
            if (e.Button != MouseButtons.Right) return;
            // A right-click does not select a node in a TreeView by itself, so the node that was
            // hit is selected here.
            TreeNode treeNode = tvCategories.GetNodeAt(e.X, e.Y);
            tvCategories.SelectedNode = treeNode;
            //wyjdź jeśli węzeł jest pusty
            if (treeNode == null) return;

            //wyświetla menu kontekstowe kategorii
            ctxCategory.Show(Control.MousePosition);
            // The root is recognised by its text; it cannot be deleted, but categories can be
            // added under it and it can be renamed.
            if (treeNode.Text == _mainCategoryName)
            {
                ctxDeleteCategory.Enabled = false;
            }
            else ctxDeleteCategory.Enabled = true;
        }
        
        /// <summary>
        /// Dodawanie nowej kategorii
        /// </summary>               
        private void ctxAddCategory_Click(object sender, EventArgs e)
        {
            //węzeł jest pusty więc wyjdź
            if (_selectedNode == null) return;
            // Syncs the tree selection to the node from the last mouse-down, because the new node
            // is added under tvCategories.SelectedNode below.
            tvCategories.SelectedNode = _selectedNode;

            Category parentCategory = (Category)_selectedNode.Tag;
            string newCategoryName = "Nowa Kategoria";
            // Stays 0 for the root node, whose Tag is null, so the category is created at the top
            // level.
            int parentId = 0;

            //wstaw podkategorię jeśli element nie jets pusty
            if (parentCategory != null)
                parentId = parentCategory.category_id;

            string error;
            // The category is created with the placeholder name first; its real name comes from
            // the label edit started at the end of this method.
            int newCategoryId = new CategoriesService().AddCategory(_storages[0].storage_id, newCategoryName,
                out error, null, parentId);

            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(error);
                return;
            }

            Category newCategory = new Category(newCategoryId, newCategoryName, parentId);

            TreeNode newNode = new TreeNode
            {
                Name = newCategoryName,
                Text = newCategoryName,
                Tag = newCategory
            };

            // The new node is added to the tree but not to _categories;
            // tvCategories_AfterLabelEdit appends it once a name is confirmed.
            tvCategories.SelectedNode.Nodes.Add(newNode);
            _selectedNode = newNode;
            // Opens an in-place edit on the new node so the user can name it at once.
            ctxEditCategory_Click(sender, e);
        }

        /// <summary>
        /// Edytowanie nazwy kategorii z menu kontekstowego
        /// </summary>
        private void ctxEditCategory_Click(object sender, EventArgs e)
        {
            //jeśli wezeł jest pusty wyjdź
            if (_selectedNode == null) return;
            tvCategories.SelectedNode = _selectedNode;

            // LabelEdit must be on for BeginEdit to open the editor.
            tvCategories.LabelEdit = true;
            if (!_selectedNode.IsEditing)
                _selectedNode.BeginEdit();
        }
        
        /// <summary>
        /// Usuwanie kategorii
        /// </summary>
        private void ctxDeleteCategory_Click(object sender, EventArgs e)
        {
            if (_selectedNode == null)
                return;

            Category deleteCat = (Category)_selectedNode.Tag;
            tvCategories.SelectedNode = _selectedNode;

            string error;
            new CategoriesService().DeleteCategory(_storages[0].storage_id, deleteCat.category_id, out error);

            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(error);
                
            }

            // The tree is rebuilt from a fresh fetch whether or not the delete failed, so it shows
            // what the service returns after the attempt.
            LoadCategoriesTree();
        }

        /// <summary>
        /// Pobranie ostatniego zaznaczonego węzła
        /// </summary>
        private void tvCategories_MouseDown(object sender, MouseEventArgs e)
        {
            // Null when the press is over empty space, which makes the menu handlers return early.
            _selectedNode = tvCategories.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Odbieranie i przetwarzanie wyniku nazwy kategorii
        /// </summary>
        private void tvCategories_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            
            // Label is null when the user leaves the edit without changing the text, and then
            // nothing is saved.
            if (e.Label != null)
            {

                if (e.Label.Length > 0)
                {
                    
                    // Names containing '@', '.', ',' or '!' are refused; for example "Buty,
                    // damskie" cancels the edit, shows a message and reopens the editor.
                    if (e.Label.IndexOfAny(new char[] { '@', '.', ',', '!' }) == -1)
                    {
                        e.Node.EndEdit(false);
                        // The node text still holds the old name here, so this matches the root
                        // node; its new name is stored in ConfigCommon and saved through
                        // ConfigLoader, not sent to the service.
                        if (e.Node.Text == ConfigCommon.MainCategoryname)
                        {

                            ConfigCommon.MainCategoryname = _mainCategoryName = e.Node.Text = e.Label;
                            ConfigLoader.Save();
                        }
                        else
                        {

                            Category updateCat = (Category)e.Node.Tag;
                            string error;
                            // Passing the existing category_id and parent_id makes this call the
                            // rename of that category.
                            new CategoriesService().AddCategory(_storages[0].storage_id, e.Label, out error, updateCat.category_id,updateCat.parent_id);
                            // A refused rename keeps the old name on the node and in the cache.
                            if (!string.IsNullOrEmpty(error))
                            {
                                e.CancelEdit = true;
                                MessageBox.Show(error);
                                return;
                            }
                            // The node gets a new Category with the new name, so SelectedCategory
                            // and the details grid show that name.
                            updateCat = new Category(updateCat.category_id, e.Label, updateCat.parent_id);
                            e.Node.Tag = updateCat;
                            // Keeps the cache in step with the tree: a cached id is replaced in
                            // place, and a category added from the menu is appended. Example: with
                            // five cached categories, a newly named one grows the array to six,
                            // with the new category last.
                            if (Array.Find(_categories, c => c.category_id == updateCat.category_id) != null)
                            {
                                int index = Array.FindIndex(_categories, c => c.category_id == updateCat.category_id);
                                _categories[index] = updateCat;
                            }
                            else
                            {
                                Category[] temp = _categories;
                                _categories = new Category[_categories.Length + 1];
                                for (int i = 0; i < temp.Length; i++)
                                {
                                    _categories[i] = temp[i];
                                }
                                _categories[_categories.Length - 1] = updateCat;
                            }
                        }
                        
                    }
                                      
                    else
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("Nazwa kategorii nieprawidłowa.\nNazwa zawiera nieprawidłowe znaki: '@','.', ',', '!'", "Edytuj Kategorię");
                        e.Node.BeginEdit();
                    }
                }
                else
                {

                    // Empty names are refused and the editor is opened again.
                    e.CancelEdit = true;
                    MessageBox.Show("Nazwa Kategorii nie może być pusta !", "Edytuj Kategorię");
                    e.Node.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Zmienia podgląd parametrów kategorii
        /// </summary>
        private void tvCategories_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = ((TreeView)sender).SelectedNode;
            if (node != null && node.IsSelected)
            {
                Category c = (Category)node.Tag;
                CategoryDetailsViewModel viewModel;
                if (c != null)
                    viewModel = new CategoryDetailsViewModel(c.category_id, c.name, c.parent_id);
                else
                    viewModel = new CategoryDetailsViewModel();

                // Listeners are notified with null when the root node is selected.
                SelectedCategoryChangedNotifier.NotifySelectedCategoryChanged(this, c);
                // Marks this instance read-only so that its details cannot be edited in the grid.
                TypeDescriptor.AddAttributes(viewModel, new ReadOnlyAttribute(true));
                pgCategoryDetails.SelectedObject = viewModel;
            }
        }
                
    }
}
