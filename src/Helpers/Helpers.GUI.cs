/*
 * Turns a recursive category tree into WinForms tree nodes, and swaps the image shown in a picture
 * box while releasing the old one.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Helpers
{
    public static class Helpers_GUI
    {

        /// <summary>
        /// Recurses depth-first over the category tree, so a subtree of any depth becomes nested
        /// nodes. Each node's text and key are the category name, and its Tag holds the Category
        /// object. The childrens argument must not be null, because foreach over null throws.
        /// </summary>
        public static TreeNode[] GetTreeChildrens(IEnumerable<TreeItem<Category>> childrens)
        {
            List<TreeNode> list = new List<TreeNode>();

            foreach (var child in childrens)
            {
                // A null Children marks a leaf. An empty collection still takes the else branch
                // and yields a node with no children.
                if (child.Children == null)
                {
                    var node = new TreeNode(child.Item.name) { Name = child.Item.name, Tag = child.Item };
                    list.Add(node);

                }
                else
                {
                    var node = new TreeNode(child.Item.name, GetTreeChildrens(child.Children)) { Name = child.Item.name, Tag = child.Item };
                    list.Add(node);
                }

            }

            return list.ToArray();

        }

        /// <summary>
        /// Shows image in the picture box and disposes the image it showed before, once the new
        /// one is in place.
        /// </summary>
        public static void ReplaceImage(PictureBox pictureBox, Image image)
        {
            var shownImage = pictureBox.Image;
            pictureBox.Image = image;
            // Disposing only after the swap means the box never holds an image that has already
            // been disposed.
            shownImage?.Dispose();
        }
    }
}
