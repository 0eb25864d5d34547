/*
 * Reads 96 group names over the LAN connection into Form1.DescriptionMaxTempsferenVars and then
 * saves the project. The public LanReceive sets the code and status text, runs the private
 * transfer, and afterwards marks EditVars[26], saves and disconnects whether the transfer
 * succeeded or not.
 */
using System;
using System.Windows.Forms;

namespace MaxTool.MaxTemp.code
{
    class groepReceiveLan : General
    {
        public groepReceiveLan() : base(false) { }

        public void LanReceive(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            // Taal 1 shows Dutch and 2 French; any other value leaves the status text as it was.
            if (Form1.SettingsVars[0].Taal == 1) Globals.glForm1.StatusText.Text = "Ontvangen";
            if (Form1.SettingsVars[0].Taal == 2) Globals.glForm1.StatusText.Text = "Lecture";
            if (LanReceive()) Globals.glForm1.SetStatusBar(96, 96, "OK !");
            else Globals.glForm1.SetStatusBar(0, 96, "Error !");
            // These steps run on success and on failure alike, so a failed transfer still saves
            // the project with whatever names were received before it stopped.
            Form1.EditVars[26].Max = 0;
            Form1.EditVars[26].File = 1;
            Form1.SaveProject();
            StatusDefault();
            LanDisconnect();
        }

        private bool LanReceive()
        {
            const int adres = 0;
            const int command = 24;

            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('n');
            LanIntro[2] = Convert.ToByte('3');
            LanIntro[3] = 160;
            LanIntro[4] = Convert.ToByte(command);
            LanIntro[5] = Convert.ToByte(adres);
            // If the intro cannot be sent, no group is read and the caller reports an error.
            if (!LanSendIntro(LanIntro, 16)) return false;

            for (int groep = 0; groep < 96; groep++)
            {
                // Each of the 96 groups needs its own reply; a timeout stops the loop, so earlier
                // groups keep their new names and later ones keep their old ones.
                if (!Receive(1000))
                {
                    MessageBox.Show("Timeout", "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                Form1.DescriptionMaxTempsferenVars[groep].Name = "";

                for (int i = 0; i < 16; i++)
                {
                    // A 255 byte adds nothing, and any other byte is appended as a character, so
                    // 'A','B' followed by fourteen 255 bytes gives "AB".
                    if (LanInput[i] == 255) Form1.DescriptionMaxTempsferenVars[groep].Name = Form1.DescriptionMaxTempsferenVars[groep].Name ?? "";
                    else Form1.DescriptionMaxTempsferenVars[groep].Name = Form1.DescriptionMaxTempsferenVars[groep].Name + Convert.ToChar(LanInput[i]);
                }

                // A group whose sixteen bytes were all 255 is stored as "-".
                if (Form1.DescriptionMaxTempsferenVars[groep].Name == "")Form1.DescriptionMaxTempsferenVars[groep].Name = "-";
                Globals.glForm1.SetStatusBar(groep, 96, "Ontvangen");
            }
            return true;
        }
    }
}
