// Stand-in for Resco.Controls.CommonControls: TabControl/TabPage (the desktop tab control does the
// drawing and raises SelectedIndexChanged) and ToolbarControl/ToolbarItem (a strip of image items;
// a click on an enabled item selects it and raises SelectionChanged).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.CommonControls
{
    public class TabControl : System.Windows.Forms.TabControl { }

    public class TabPage : System.Windows.Forms.TabPage { }

    public enum ToolbarItemBehaviorType { Normal, Stateful, RadioLike }
    public enum ToolbarItemSizeType { Auto, Custom }

    public class ToolbarItem
    {
        internal ToolbarControl Owner;
        private bool enabled = true;
        private Image imageDefaultVGA, imagePressed, imagePressedVGA;

        public bool AutoTransparent { get; set; }
        public Size CustomSize { get; set; }
        public ToolbarItemSizeType ItemSizeType { get; set; }
        public string Name { get; set; }
        public ToolbarItemBehaviorType ToolbarItemBehavior { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Image ImageDefaultVGA { get { return imageDefaultVGA; } set { imageDefaultVGA = value; Changed(); } }
        public Image ImagePressed { get { return imagePressed; } set { imagePressed = value; Changed(); } }
        public Image ImagePressedVGA { get { return imagePressedVGA; } set { imagePressedVGA = value; Changed(); } }

        private void Changed() { if (Owner != null) Owner.Invalidate(); }

        internal Size SizeIn(int height)
        {
            // A custom size left empty (the profile form's tools) is the image's.
            if (ItemSizeType == ToolbarItemSizeType.Custom && !CustomSize.IsEmpty) return CustomSize;
            return imageDefaultVGA != null ? imageDefaultVGA.Size : new Size(height, height);
        }
    }

    public class ToolbarItemCollection : OwnedCollection<ToolbarItem>
    {
        internal ToolbarItemCollection(ToolbarControl owner) : base(i => i.Owner = owner, owner.Invalidate) { }
    }

    public class ToolbarControl : Control
    {
        private readonly ToolbarItemCollection items;
        private int selectedIndex = -1, pressedIndex = -1;

        public ToolbarControl()
        {
            items = new ToolbarItemCollection(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event EventHandler SelectionChanged;

        public bool EnableArrowsTransparency { get; set; }
        public bool EnableTouchScrolling { get; set; }
        public ToolbarItemCollection Items { get { return items; } }
        public bool SelectBeforeScrolling { get; set; }
        public int TouchSensitivity { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { if (value != selectedIndex) Select(value); }
        }

        private void Select(int index)
        {
            selectedIndex = index;
            Invalidate();
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        private Rectangle ItemBounds(int index)
        {
            int x = 0;
            for (int i = 0; i < index; i++) x += items[i].SizeIn(Height).Width;
            Size s = items[index].SizeIn(Height);
            return new Rectangle(x, (Height - s.Height) / 2, s.Width, s.Height);
        }

        private int HitTest(Point p)
        {
            for (int i = 0; i < items.Count; i++)
                if (ItemBounds(i).Contains(p)) return i;
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedIndex = HitTest(e.Location);
            Invalidate();
            base.OnMouseDown(e);
        }

        // Every click on an enabled item selects it and raises SelectionChanged, also when it was
        // already selected: each click is an action for the client.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            int hit = HitTest(e.Location);
            bool click = hit >= 0 && hit == pressedIndex && items[hit].Enabled;
            pressedIndex = -1;
            Invalidate();
            base.OnMouseUp(e);
            if (click) Select(hit);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw.Fill(e.Graphics, BackColor, ClientRectangle);
            for (int i = 0; i < items.Count; i++)
            {
                ToolbarItem it = items[i];
                bool down = i == pressedIndex || (i == selectedIndex && it.ToolbarItemBehavior != ToolbarItemBehaviorType.Normal);
                Image img = down && it.Enabled ? (it.ImagePressedVGA ?? it.ImagePressed ?? it.ImageDefaultVGA) : it.ImageDefaultVGA;
                Draw.Image(e.Graphics, img, ItemBounds(i), ContentAlignment.MiddleCenter, Color.Empty);
            }
            base.OnPaint(e);
        }
    }
}
