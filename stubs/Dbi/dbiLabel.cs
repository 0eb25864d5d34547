// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// dbiLabel: a label whose background may blend from BackColor into BackColorTo.
using System.Drawing;
using System.Windows.Forms;

namespace Dbi.WinControl.Label
{
    public class dbiLabel : System.Windows.Forms.Label
    {
        public Color BackColorTo { get; set; }
        public enumBorderType BorderType { get; set; }
        public enumFillType FillType { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            DbiPaint.FillBack(e.Graphics, ClientRectangle, BackColor, DbiPaint.BlendTo(BackColorTo, FillType));
            if (BorderType != enumBorderType.None) ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.RaisedInner);
        }
    }
}
