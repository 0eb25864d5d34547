/*
 * Uploads 96 records of 16 name characters each to a device over LAN. For each record the private
 * LanSend sends a 7-byte header carrying a target address, then the 16 characters, and compares
 * the device's one-byte reply with a CRC built locally. The public LanSend adds status-bar text
 * around that loop, stores the outcome in EditVars[26].Max (0 on success, 1 on failure) and always
 * disconnects afterwards.
 */
using System;
using System.Text;

namespace MaxTool.MaxTemp.code
{
    class groepSendLan : General
    {
        public groepSendLan()
            : base(false)
        {
        }

        public void LanSend(string codes)
        {
            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");
            if (Form1.SettingsVars[0].Taal == 1) Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.SettingsVars[0].Taal == 2) Globals.glForm1.StatusText.Text = "Envoyer";
            // Any failure in the private overload stops the whole upload at that record: the intro
            // not sent, a CRC mismatch, or no reply.
            if (LanSend())
            {
                Form1.EditVars[26].Max = 0;
                Globals.glForm1.SetStatusBar(96, 96, "OK !");
            }
            else
            {
                Globals.glForm1.SetStatusBar(0, 96, "Error !");
                Form1.EditVars[26].Max = 1;
            }
            StatusDefault();
            // This runs on both outcomes, so the link is closed even after an error message box.
            LanDisconnect();
        }

        bool LanSend()
        {

            for (int i = 0; i < 96; i++)
            {
                int waardeh = 0;
                int waardeL = 24;
                // The target is 24*256 + i*16, split so waardeL ends as the high byte and waardeh
                // as the low byte. For example, i = 20 gives 320, so waardeL = 25 and waardeh =
                // 64; i = 95 gives 29 and 240.
                waardeh += i * 16;

                if (waardeh > 255)
                {
                    waardeL = Convert.ToByte(waardeL + waardeh / 256);
                    waardeh -= (waardeL - 24) * 256;
                }
                LanIntro[0] = 0xED;
                LanIntro[1] = Convert.ToByte('N');
                LanIntro[2] = Convert.ToByte('3');
                LanIntro[3] = 0xA0;
                LanIntro[4] = Convert.ToByte(waardeL);
                LanIntro[5] = Convert.ToByte(waardeh);
                LanIntro[6] = 16;

                // A failed intro returns without a message box; only the caller's "Error !" status
                // reports it.
                if (!LanSendIntro(LanIntro, 16)) return false;
                // The CRC covers only the name bytes, so it is reset after the intro and before
                // the first character.
                Crc = 0;

                for (int x = 0; x < 16; x++)
                {
                    try
                    {
                        // For names shorter than 16 characters Substring throws, and the catch
                        // pads with spaces, so every record is exactly 16 bytes; a null name
                        // becomes 16 spaces.
                        Byte[] enbyte = System.Text.Encoding.ASCII.GetBytes(Form1.DescriptionMaxTempsferenVars[i].Name.Substring(x, 1));
                        LanOutput[x] = enbyte[0];
                        AddCrc(enbyte[0]);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("index = " + x);
                        LanOutput[x] = 0x20; // spatie
                        AddCrc(0x20);
                    }
                }

                LanSendOutput(LanOutput, 16);

                if (Receive(1000))
                {
                    if (LanInput[0] != Crc)
                    {
                        System.Windows.Forms.MessageBox.Show("CRC error ! \n\n" + "Fout opgetreden op regel " + System.Convert.ToString(i) + ":\n\nMAX CRC = " + System.Convert.ToString(LanInput[0]) + "\nPC CRC = " + System.Convert.ToString(Crc), "Communicatiefout", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Timeout", "Communicatiefout", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
                Globals.glForm1.SetStatusBar(i, 96, "Versturen");
            }
            return true;
        }
    }
}
