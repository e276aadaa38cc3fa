/*
 * Event data that carries a single Category, passed in through the constructor and exposed as a
 * settable property for event handlers.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using System;


namespace GALBEVIA.Integrations.BaseLinker.GUI.Events
{
    public class SelectedCategoryEventArgs : EventArgs
    {
        #region Properties


        public Category SelectedCategory { get; set; }


        #endregion Properties


        public SelectedCategoryEventArgs(Category selectedCategory)
        {
            SelectedCategory = selectedCategory;
        }
    }
}
