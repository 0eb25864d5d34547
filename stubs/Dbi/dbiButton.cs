// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// dbiButton: a painted button with a picture and a text; it raises Click and DoubleClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbi.WinControl.Button
{
    /// <summary>
    /// A button drawn as BackColor (blended into BackColorTo), Picture at PicPosition and Text at
    /// TextAlign. Unlike System.Windows.Forms.Button it raises DoubleClick. A DialogResult other
    /// than None is passed to the form on a click.
    /// </summary>
    public class dbiButton : Control
    {
        private Image picture;
        private ContentAlignment picPosition = ContentAlignment.MiddleCenter;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        private bool pressed;

        public dbiButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        public Color BackColorDown { get; set; }
        public Color BackColorFrom { get; set; }
        public Color BackColorOver { get; set; }
        public Color BackColorTo { get; set; }
        public enumFillType BackFillType { get; set; }
        public Color BorderColor { get; set; }
        public enumBorderType BorderDown { get; set; }
        public enumBorderType BorderType { get; set; }
        public DialogResult DialogResult { get; set; }
        public enumFlatStyle FlatStyle { get; set; }
        public Color FocusBackColor { get; set; }
        public Color FocusForeColor { get; set; }
        public Color ForeColorOver { get; set; }
        public Color MaskColor { get; set; }
        public Color OverColor { get; set; }
        public string SoundClick { get; set; }
        public string SoundOver { get; set; }

        public Image Picture
        {
            get { return picture; }
            set { picture = value; Invalidate(); }
        }

        public ContentAlignment PicPosition
        {
            get { return picPosition; }
            set { picPosition = value; Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (DialogResult != DialogResult.None)
            {
                Form form = FindForm();
                if (form != null) form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            pressed = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = false;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle bounds = ClientRectangle;
            Color back = pressed && !BackColorDown.IsEmpty ? BackColorDown : BackColor;
            DbiPaint.FillBack(g, bounds, back, DbiPaint.BlendTo(BackColorTo, BackFillType));
            Rectangle inner = Rectangle.Inflate(bounds, -4, -4);
            if (picture != null)
            {
                g.DrawImage(picture, new Rectangle(DbiPaint.Place(inner, picture.Size, picPosition), picture.Size));
            }
            using (StringFormat format = DbiPaint.TextFormat(textAlign))
            using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                g.DrawString(Text, Font, brush, inner, format);
            }
            if (BorderColor.IsEmpty)
            {
                ControlPaint.DrawBorder3D(g, bounds, pressed ? Border3DStyle.Sunken : Border3DStyle.Raised);
            }
            else
            {
                using (Pen pen = new Pen(BorderColor)) g.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
            }
        }
    }
}
