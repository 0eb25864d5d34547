// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// Drawing helpers shared by the controls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dbi
{
    internal static class DbiPaint
    {
        /// <summary>
        /// Fills r with a top-to-bottom gradient from <paramref name="from"/> to
        /// <paramref name="to"/>, or plainly when <paramref name="to"/> is empty. Nothing is drawn
        /// when <paramref name="from"/> is empty.
        /// </summary>
        internal static void FillBack(Graphics g, Rectangle r, Color from, Color to)
        {
            if (from.IsEmpty || r.Width <= 0 || r.Height <= 0) return;
            if (to.IsEmpty || to == from)
            {
                using (SolidBrush brush = new SolidBrush(from)) g.FillRectangle(brush, r);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(r.X, r.Y - 1, r.Width, r.Height + 2), from, to, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, r);
            }
        }

        /// <summary>The colour a fill of the given type blends into: none for the plain types.</summary>
        internal static Color BlendTo(Color to, enumFillType type)
        {
            return type == enumFillType.Solid || type == enumFillType.ftNone ? Color.Empty : to;
        }

        /// <summary>A one-line string format for the given alignment, trimmed with an ellipsis.</summary>
        internal static StringFormat TextFormat(ContentAlignment align)
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Trimming = StringTrimming.EllipsisCharacter;
            int a = (int)align;
            // ContentAlignment uses one bit per cell of a 3x3 grid: 0x007 top row, 0x070 middle,
            // 0x700 bottom; 0x111 left column, 0x222 centre, 0x444 right.
            format.LineAlignment = (a & 0x007) != 0 ? StringAlignment.Near : (a & 0x700) != 0 ? StringAlignment.Far : StringAlignment.Center;
            format.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center;
            return format;
        }

        /// <summary>The top-left corner of a box of the given size placed in r at the given alignment.</summary>
        internal static Point Place(Rectangle r, Size size, ContentAlignment align)
        {
            int a = (int)align;
            int x = (a & 0x111) != 0 ? r.Left : (a & 0x444) != 0 ? r.Right - size.Width : r.Left + (r.Width - size.Width) / 2;
            int y = (a & 0x007) != 0 ? r.Top : (a & 0x700) != 0 ? r.Bottom - size.Height : r.Top + (r.Height - size.Height) / 2;
            return new Point(x, y);
        }

        /// <summary>Draws a 13-pixel check box centred in cell, ticked when <paramref name="check"/> is true.</summary>
        internal static void DrawCheckBox(Graphics g, Rectangle cell, bool check, Color color)
        {
            Rectangle box = new Rectangle(cell.X + (cell.Width - 13) / 2, cell.Y + (cell.Height - 13) / 2, 12, 12);
            g.FillRectangle(Brushes.White, box);
            using (Pen pen = new Pen(color))
            {
                g.DrawRectangle(pen, box);
            }
            if (!check) return;
            using (Pen pen = new Pen(color, 2))
            {
                g.DrawLines(pen, new Point[] { new Point(box.X + 3, box.Y + 6), new Point(box.X + 5, box.Y + 9), new Point(box.X + 10, box.Y + 3) });
            }
        }
    }
}
