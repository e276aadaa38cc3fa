using System;
using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    /// <summary>
    /// Model przechowujący dane do wyświetlenia w miejsca zaznaczenia kategorii
    /// </summary>
    public class CategoryDetailsViewModel
    {
        /// <summary>
        /// Id Kategorii
        /// </summary>
        [Category("Kategoria")]
        [DisplayName("Identyfikator:")]
        public int? CategoryId { get; set; }
        /// <summary>
        /// Nazwa Kategorii
        /// </summary>
        [Category("Kategoria")]
        [DisplayName("Nazwa:")]
        public String CategoryName { get; set; }
        /// <summary>
        /// Id Kategorii Nadrzędnej
        /// </summary>
        [Category("Kategoria Nadrzędna:")]
        [DisplayName("Identyfikator:")]
        public int? ParentID { get; set; }

        /// <summary>
        /// Leaves all three values null. It is used for the root node, so the grid shows empty
        /// fields.
        /// </summary>
        public CategoryDetailsViewModel()
        {}

        /// <summary>
        /// Konstruktor CategoryDetailsViewModel inicujący wszystkie właściwości
        /// </summary>
        /// <param name="cateogyrId">Id kategorii</param>
        /// <param name="categoryName">Nazwa Kategorii</param>
        /// <param name="parentId">Id Kategorii Nadrzędnej</param>
        public CategoryDetailsViewModel(int? cateogyrId,String categoryName, int? parentId)
        {
            // The ids are nullable so that the parameterless constructor can leave them blank in
            // the grid instead of showing 0.
            CategoryId = cateogyrId;
            CategoryName = categoryName;
            ParentID = parentId;
        }
    }
}
