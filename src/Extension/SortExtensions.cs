/*
 * Translates the integration's SortType into the controls library's SortingDirection; a value
 * outside None, Asc and Desc, such as a cast (SortType)5, maps to None.
 */
using GALBEVIA.Common.Controls.SortingAndFiltering;
using GALBEVIA.Integrations.BaseLinker.Common.Sort;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Extension
{
    public static class SortExtensions
    {
        public static SortingDirection Map(this SortType sortType)
        {
            switch (sortType)
            {
                case SortType.None: return SortingDirection.None;
                case SortType.Asc: return SortingDirection.Ascending;
                case SortType.Desc: return SortingDirection.Descending;
                default: return SortingDirection.None;
            }
        }
    }
}
