// Plain drawing and data-binding helpers shared by the stand-ins for the Resco controls
// (not a Resco type itself).
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Resco
{
    // A collection of a control's parts: each item added is handed to its owner (attach), and the
    // owner is told of every change (changed).
    public abstract class OwnedCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        private readonly Action<T> attach;
        private readonly Action changed;
        internal OwnedCollection(Action<T> attach, Action changed) { this.attach = attach; this.changed = changed; }
        protected override void InsertItem(int index, T item) { attach(item); base.InsertItem(index, item); changed(); }
        protected override void SetItem(int index, T item) { attach(item); base.SetItem(index, item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }

    internal static class Draw
    {
        // Alignment enums of the stand-ins list the nine places row by row from TopLeft; this
        // maps that order onto ContentAlignment.
        public static ContentAlignment Place(int nineIndex)
        {
            if (nineIndex < 0 || nineIndex > 8) nineIndex = 4;
            return (ContentAlignment)(1 << ((nineIndex / 3) * 4 + nineIndex % 3));
        }

        public static Rectangle Align(Size size, Rectangle r, ContentAlignment a)
        {
            int x = r.X, y = r.Y;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x += (r.Width - size.Width) / 2;
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x += r.Width - size.Width;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y += (r.Height - size.Height) / 2;
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y += r.Height - size.Height;
            return new Rectangle(new Point(x, y), size);
        }

        public static void Text(Graphics g, string s, Font f, Color c, Rectangle r, ContentAlignment a, bool wrap)
        {
            if (string.IsNullOrEmpty(s) || r.Width <= 0 || r.Height <= 0) return;
            TextFormatFlags flags = TextFormatFlags.NoPrefix | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) flags |= TextFormatFlags.HorizontalCenter;
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) flags |= TextFormatFlags.VerticalCenter;
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Bottom;
            TextRenderer.DrawText(g, s, f ?? Control.DefaultFont, r, c, flags);
        }

        // Draws an image in r: stretched when a is null, else at its own size in the given place.
        // Pixels of the transparent colour (if any) are left out.
        public static void Image(Graphics g, Image img, Rectangle r, ContentAlignment? a, Color transparent)
        {
            if (img == null || r.Width <= 0 || r.Height <= 0) return;
            Rectangle dst = a.HasValue ? Align(img.Size, r, a.Value) : r;
            GraphicsState st = g.Save();
            g.IntersectClip(r);
            if (transparent.IsEmpty || transparent.A == 0)
                g.DrawImage(img, dst);
            else
                using (ImageAttributes ia = new ImageAttributes())
                {
                    ia.SetColorKey(transparent, transparent);
                    g.DrawImage(img, dst, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
                }
            g.Restore(st);
        }

        public static Image FromList(ImageList list, int index)
        {
            return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }

        public static void Fill(Graphics g, Color c, Rectangle r)
        {
            if (c.IsEmpty || c.A == 0) return;
            using (SolidBrush b = new SolidBrush(c)) g.FillRectangle(b, r);
        }

        public static void Frame(Graphics g, Color c, Rectangle r)
        {
            if (c.IsEmpty || c.A == 0) return;
            using (Pen p = new Pen(c)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        // A cell size of -1 stretches the cell to the right or bottom edge of its row.
        public static Rectangle Cell(Point loc, Size size, Rectangle row)
        {
            int w = size.Width < 0 ? row.Width - loc.X : size.Width;
            int h = size.Height < 0 ? row.Height - loc.Y : size.Height;
            return new Rectangle(row.X + loc.X, row.Y + loc.Y, w, h);
        }

        // The rows of a bound data source (DataTable, DataView, typed table or any list).
        public static IList Items(object source)
        {
            IListSource ls = source as IListSource;
            return ls != null ? ls.GetList() : source as IList;
        }

        // A named field of a bound item (DataRowView or anything with a property descriptor).
        public static object Field(object item, string name)
        {
            if (item == null || string.IsNullOrEmpty(name)) return null;
            DataRow row = item is DataRowView ? ((DataRowView)item).Row : item as DataRow;
            if (row != null) return row.Table.Columns.Contains(name) && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted ? row[name] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(name, true);
            return pd != null ? pd.GetValue(item) : null;
        }

        public static void SetField(object item, string name, object value)
        {
            DataRow row = item is DataRowView ? ((DataRowView)item).Row : item as DataRow;
            if (row != null) { row[name] = value; return; }
            PropertyDescriptor pd = item == null ? null : TypeDescriptor.GetProperties(item).Find(name, true);
            if (pd == null) throw new ArgumentException("No field " + name);
            pd.SetValue(item, value);
        }

        public static string Str(object v)
        {
            return v == null || v == DBNull.Value ? "" : v.ToString();
        }

        public static int Int(object v, int fallback)
        {
            int i;
            if (v is int) return (int)v;
            return v != null && int.TryParse(Convert.ToString(v), out i) ? i : fallback;
        }
    }
}
