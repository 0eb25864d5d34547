/*
 * Empties the three LDR value labels (current, maximum and minimum) on the main form, which it
 * reaches through the shared Globals.glForm1 reference.
 */
using System.Windows.Forms;


namespace MaxTool
{
    class Diagnose
    {
        public void SchermLoad()
        {
            Label lblLDR = Globals.glForm1.lblLdrValue;
            Label lblLDRMax = Globals.glForm1.lblLdrMaxValue;
            Label lblLDRMin = Globals.glForm1.lblLdrMinValue;

            lblLDR.Text = @"";
            lblLDRMax.Text = @"";
            lblLDRMin.Text = @"";
        }

        // Logging Diagnose Items
        public void MakeLogList()
        {
        }
    }
}
