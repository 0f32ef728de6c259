/*
 * Represents showing one example tile, paired with the list item of the control the example
 * belongs to. Equality compares the tiles' example type names, and the display text is the list
 * item's text. The previous and next states are found on demand through the examples loader, which
 * searches the list item's XML nodes for a neighbouring tile, and each neighbour is cached once it
 * has been found.
 */
using System;
using Telerik.WinControls.UI;
using System.Xml;

namespace Telerik.QuickStart.WinControls
{
    public class ExamplePanoramaState : ApplicationState
    {
        #region Fields

        /// <summary>
        /// These stay null until a lookup finds a tile, so a lookup that fails is repeated on every
        /// later access.
        /// </summary>
        private ExamplePanoramaState previousState;
        private ExamplePanoramaState nextState;

        #endregion Fields

        public ExamplePanoramaState(ModernLiveTileElement tile, RadListDataItem listDataitem)
            : base(false)
        {
            this.Tile = tile;
            this.ListDataItem = listDataitem;
        }

        public RadListDataItem ListDataItem { get; private set; }

        public ModernLiveTileElement Tile { get; private set; }

        public bool IsShowingNewForm { get; set; }

        public string HeaderText
        {
            get
            {
                // Null when the tile has no TileGroupElement ancestor.
                TileGroupElement group = this.Tile.FindAncestor<TileGroupElement>();
                if (group != null)
                {
                    return group.Text;
                }

                return null;
            }
        }

        public override bool Equals(ApplicationState other)
        {
            ExamplePanoramaState state = other as ExamplePanoramaState;
            // Both states need a Tile with ExampleInfo set; the list item is not compared.
            if (state != null && state.Tile.ExampleInfo.ExampleTypeName == this.Tile.ExampleInfo.ExampleTypeName)
            {
                return true;
            }

            return false;
        }

        protected override string GetText()
        {
            if(this.ListDataItem == null)
            {
                return null;
            }

            return this.ListDataItem.Text;
        }

        public ExamplePanoramaState NextExampleState
        {
            get
            {
                if (this.nextState == null)
                {
                    ModernLiveTileElement nextTile = this.FindPreviousNextTile(true);
                    if (nextTile != null)
                    {
                        // The neighbour reuses this state's list item, so chained next or previous
                        // moves stay within the same control's examples.
                        this.nextState = new ExamplePanoramaState(nextTile, this.ListDataItem);
                    }
                }
                return this.nextState;
            }
        }

        public ExamplePanoramaState PreviousExampleState
        {
            get
            {
                if (this.previousState == null)
                {
                    ModernLiveTileElement previousTile = this.FindPreviousNextTile(false);
                    if (previousTile != null)
                    {
                        this.previousState = new ExamplePanoramaState(previousTile, this.ListDataItem);
                    }
                }
                return this.previousState;
            }
        }

        private ModernLiveTileElement FindPreviousNextTile(bool next)
        {
            // A missing list item or the "Home" item has no neighbours, so both properties then
            // return null.
            if (this.ListDataItem == null || this.ListDataItem.Text == "Home")
            {
                return null;
            }

            TileGroupElement group = this.Tile.FindAncestor<TileGroupElement>();
            string groupText = null;
            if (group != null)
            {
                groupText = group.Text.Trim();
            }

            // The direct cast requires the item's Tag to be an XmlNodeList. The group text is
            // trimmed, or null when the tile has no group.
            return ExamplesLoader.Instance.FindTile((XmlNodeList)this.ListDataItem.Tag, this.ListDataItem.Text, this.Tile.ExampleTitle, groupText, next);
        }
    }
}
