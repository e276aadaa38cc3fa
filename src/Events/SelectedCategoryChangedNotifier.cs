/*
 * Raises a static event when a category selection changes: NotifySelectedCategoryChanged packages
 * the category in SelectedCategoryEventArgs and invokes the attached handlers in the order they
 * subscribed.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Events
{
    public class SelectedCategoryChangedNotifier
    {
        public static event SelectedCategory_ChangedEventHandler SelectedCategory_Changed;
        private void OnSelectedCategory_Changed(object sender, SelectedCategoryEventArgs e)
        {
            // Skipped when nothing is subscribed, since invoking a null event would throw.
            if (SelectedCategory_Changed != null)
            {
                SelectedCategory_Changed(sender,e);
            }
        }

        public static void NotifySelectedCategoryChanged(object sender, Category selectedCategory)
        {
            SelectedCategoryEventArgs args = new SelectedCategoryEventArgs(selectedCategory);
            SelectedCategoryChangedNotifier notifier = new SelectedCategoryChangedNotifier();
            notifier.OnSelectedCategory_Changed(sender, args);
        }
    }
}
