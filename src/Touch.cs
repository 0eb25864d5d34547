/*
 * Runs a touch page of up to eight buttons, picked from an explorer bar of lists and items, and
 * sends the pressed button's address, output and action to a controller over either a serial port
 * or a TCP socket. Form1.TouchVars is read as a flat table of 128 slots, indexed list * 32 + item
 * * 8 + button: the bar selection sets list and item, and each button's Tag gives the last part.
 * Form1.code is the shared busy mark: "" is idle, "-" means a slider value is waiting on
 * tmrSendCode, and "C1" or "t1" means an action or temperature exchange is running. The click
 * handlers and the temperature poll check this mark first, and StatusDefault or the serial port's
 * Disposed event sets it back to "". Plain buttons send at once, slider taps send one second after
 * the last tap, and tmrTempOpvraag queries each temperature button in turn. Colours and layout
 * codes come from Form1.TSVars and are applied again after the setup dialogs close.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;

namespace MaxTool
{
    public partial class Touch : Form
    {
        /// <summary>
        /// Setup state: 0 normally, 1 while the setup panel is open. Single clicks show the Setup
        /// label, and double clicks close the form, only while it is 0.
        /// </summary>
        public int setupmode;
        /// <summary>
        /// Serial link passed to the first constructor. It is opened for each exchange and closed
        /// again. Each close raises Disposed, which sp_Disposed uses to reset the timeout and clear
        /// Form1.code. It is never assigned when the parameterless constructor is used.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Re-entry guard for sp_DataReceived, set and cleared with Interlocked.Exchange. A second
        /// DataReceived event that arrives while one is still reading returns at once instead of
        /// reading the same bytes.
        /// </summary>
        private int busy;
        /// <summary>
        /// Dialog opened by btnSetupKnoppen_Click. It is created once with the form and shown
        /// modally each time.
        /// </summary>
        private TouchSetup touchsetupform = new TouchSetup();
        /// <summary>
        /// Colour dialog opened by btnSetupKleuren_Click, also created once and shown modally.
        /// </summary>
        private TouchSetupB touchsetupbform = new TouchSetupB();
        /// <summary>
        /// The eight page buttons, built in Touch_Load. Index i is also the control's Tag and the
        /// button's offset inside the current list and item block of Form1.TouchVars.
        /// </summary>
        private Dbi.WinControl.Button.dbiButton[] myButtons = new Dbi.WinControl.Button.dbiButton[8];
        /// <summary>
        /// Decrease control of each button's slider row. lblPlus and lblVal hold the increase
        /// control and the value display at the same index. All three stay hidden unless VulItem
        /// finds a slider type for the slot.
        /// </summary>
        private Dbi.WinControl.Button.dbiButton[] lblMin = new Dbi.WinControl.Button.dbiButton[8];
        private Dbi.WinControl.Button.dbiButton[] lblPlus = new Dbi.WinControl.Button.dbiButton[8];
        private Dbi.WinControl.Button.dbiButton[] lblVal = new Dbi.WinControl.Button.dbiButton[8];
        /// <summary>
        /// Current slider value per button, in the units that TypeScroll gives: percent, degrees,
        /// volume or sound index. ControleTouchTypeKnop turns it into the action byte.
        /// </summary>
        public int[] Val = new int[8];
        /// <summary>
        /// Slider kind per button. 0 is none; 1 is percent, 0 to 100 in steps of 10; 2 is
        /// temperature, 5 to 41; 3 is volume, 0 to 95 in steps of 5; 4 is sound choice, 0 to 7.
        /// VulItem sets it and an item click clears it.
        /// </summary>
        public int[] TypeScroll = new int[8];
        /// <summary>
        /// Flat Form1.TouchVars index of the slot being sent, list * 32 + item * 8 + button, which
        /// ControleTouchTypeKnop reads.
        /// </summary>
        private int itemdoorstuur;
        /// <summary>
        /// 0 when the send comes from a plain button press and 1 when it comes from a slider. It
        /// selects the branch taken in ControleTouchTypeKnop.
        /// </summary>
        private int TouchTypeKnop;
        /// <summary>
        /// Next button index that tmrTempOpvraag checks for a temperature slider. It runs from 0 to
        /// 7 and then wraps to 0.
        /// </summary>
        public int TempTeller;
        /// <summary>
        /// Button index shared by the slider handlers, tmrSendCode_Tick, the temperature poll and
        /// SetActTemp. Whichever of them set it last decides which label a temperature reply writes
        /// to.
        /// </summary>
        public int knop;
        /// <summary>
        /// Selected explorer-bar list, 0 to 3 for the 128-slot table. A value of -1 makes the send
        /// handlers and the poll return.
        /// </summary>
        public int list;
        /// <summary>
        /// Selected item within the list, 0 to 3. Like list, -1 blocks sending.
        /// </summary>
        public int item;
        /// <summary>
        /// True only for the serial constructor. AddCrc then pauses after each byte.
        /// </summary>
        private bool Port;

        /// <summary>
        /// Running byte sum, kept in 0 to 255 by AddCrc.
        /// </summary>
        public int Crc;

        // ManualResetEvent instances signal completion.
        public static ManualResetEvent allDone = new ManualResetEvent(false);  //verband openen
        /// <summary>
        /// Socket of the current LAN exchange. Lan replaces it on each send and tim_Tick closes it.
        /// </summary>
        private Socket client;
        /// <summary>
        /// Ten-millisecond one-shot that runs the LAN send on the UI thread after Lan returns. Only
        /// the parameterless constructor hooks its Tick.
        /// </summary>
        private System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
        // State object for receiving data from remote device.
        private class StateObject
        {
            // Client socket.
            public Socket workSocket = null;
            /// <summary>
            /// Tag passed in by Receive. It is only printed in front of the console dump of a
            /// reply.
            /// </summary>
            public int teller;
        }
        /// <summary>
        /// Sixteen-byte header sent before every LAN command. The constructor fills it, and each
        /// send writes a lead byte and the two command characters into positions 0 to 2.
        /// </summary>
        private byte[] LanIntro = new byte[16];
        /// <summary>
        /// Three-byte body that follows the header: address, output and action.
        /// </summary>
        private byte[] LanOutput = new byte[3];
        /// <summary>
        /// Receive buffer for one LAN reply, at most 32 bytes. LanSendTemp reads only byte 0.
        /// </summary>
        private byte[] LanInput = new byte[32];

        /// <summary>
        /// Serial variant. It keeps the caller's port and hooks the port's DataReceived and
        /// Disposed events. The path used for each send is still chosen by the Com setting at send
        /// time, and this constructor leaves LanIntro and tim unprepared.
        /// </summary>
        public Touch(SerialPort poort)
        {
            Port = true;
            sp = poort;
            sp.DataReceived += new SerialDataReceivedEventHandler(this.sp_DataReceived);
            sp.Disposed += new EventHandler(this.sp_Disposed);
            // Two-second limit for the first ReadByte in PortActie and PortTemp. sp_DataReceived
            // raises it to ten seconds, and sp_Disposed brings it back to two after each close.
            sp.ReadTimeout = 2000;
            InitializeComponent();
            this.Taal();
        }

        /// <summary>
        /// Sets the two setup captions. Setting 1 and setting 2 each pick a caption pair; any other
        /// value keeps the designer texts.
        /// </summary>
        private void Taal()
        {
            if (Form1.SettingsVars[0].Taal == 1)
            {
                btnSetupKnoppen.Text = "Knoppen";
                btnSetupKleuren.Text = "Kleuren";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                btnSetupKnoppen.Text = "Boutons";
                btnSetupKleuren.Text = "Couleurs";
            }
        }

        /// <summary>
        /// LAN variant. It prepares the header and body buffers and the tim handler. sp stays null
        /// here, so the serial branches, which all use sp, must not run on a form built this way.
        /// </summary>
        public Touch()
        {
            Port = false;
            // The header becomes 255 in all sixteen bytes, except positions 14 and 15, which hold
            // 175. Bytes 0 to 2 are overwritten for each command.
            for (int n = 0; n < LanIntro.Length; n++) LanIntro[n] = 255;
            LanIntro[14] = 175;
            LanIntro[15] = 175;
            // The body also starts as 255 in each byte. All three bytes are overwritten before
            // every send.
            for (int n = 0; n < LanOutput.Length; n++) LanOutput[n] = 255;
            //
            tim.Tick += new EventHandler(tim_Tick);
            InitializeComponent();
            this.Taal();
        }

        //****************************************LAYOUT******************************************
        private void Touch_Load(object sender, EventArgs e)
        {
            int i;
            //****************Label en buttons verwijderen die in de Designer werden aangemaakt!******************************
            try
            {
                // Takes the controls of an earlier load off the form before new ones are made. Any
                // exception is swallowed, so the load carries on.
                for (i = 0; i < 8; i++)
                {
                    this.Controls.Remove(myButtons[i]);
                    this.Controls.Remove(lblMin[i]);
                    this.Controls.Remove(lblPlus[i]);
                    this.Controls.Remove(lblVal[i]);
                }
            }
            catch { }

            // The bar events are hooked on each load. ListClick and ItemClick are also called
            // directly at the end of this method to select the first page.
            dbiExplorerBar.FirstDraw += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventFirstDrawHandler(dbiExplorerBar_FirstDraw);
            dbiExplorerBar.ItemClick += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventItemClickHandle(dbiExplorerBar_ItemClick);
            dbiExplorerBar.ListClick += new Dbi.WinControl.ExplorerBar.dbiExplorerBar.EventListClickHandle(dbiExplorerBar_ListClick);

            // Running offsets for the two-by-four grid. Each column step adds 346 px to the left
            // edge and each new row adds 141 px to the top. They are kept separately for the
            // button and for each of its three slider controls.
            int locx1 = 0;
            int locx2 = 0;
            int loc1y1 = 0;
            int loc1y2 = 0;
            int loc2y1 = 0;
            int loc2x3 = 0;
            int loc2x4 = 0;
            int loc3x5 = 0;
            Font f = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold);

            // Example positions: button 0 at (135, 32), button 1 at (481, 32), button 2 at (135,
            // 173) and button 7 at (481, 455).
            for (i = 0; i < 8; i++)
            {
                //buttons
                Dbi.WinControl.Button.dbiButton b = new Dbi.WinControl.Button.dbiButton();
                b.Tag = i;
                b.Top = 32 + locx1;
                b.Left = 135 + locx2;
                b.Width = 286;
                b.Height = 115;
                b.Visible = false;
                locx2 += 346;
                // After every second button the column offset returns to 0 and the row offset
                // grows. Buttons 0-1, 2-3, 4-5 and 6-7 therefore share a row.
                if (i == 1 || i == 3 || i == 5) { locx1 += 141; locx2 = 0; }
                //lbl min
                Dbi.WinControl.Button.dbiButton x = new Dbi.WinControl.Button.dbiButton();
                x.Tag = i;
                x.BorderType = Dbi.enumBorderType.bt2D;
                x.Text = Convert.ToChar(60).ToString();
                x.Font = f;
                // The slider row sits 90 px below the button top, inside the button's 115 px
                // height. Decrease spans x 135 to 225, value 225 to 331 and increase 331 to 421,
                // which together cover the button's 286 px width.
                x.Top = 32 + 90 + loc1y1;
                x.Left = 135 + loc2x3;
                x.Width = 90;
                x.Height = 24;
                x.Visible = false;
                loc2x3 += 346;
                if (i == 1 || i == 3 || i == 5) { loc1y1 += 141; loc2x3 = 0; }
                //lbl plus
                Dbi.WinControl.Button.dbiButton y = new Dbi.WinControl.Button.dbiButton();
                y.Tag = i;
                y.BorderType = Dbi.enumBorderType.bt2D;
                y.Text = Convert.ToChar(62).ToString();
                y.Font = f;
                y.Top = 32 + 90 + loc1y2;
                y.Left = 331 + loc2x4;
                y.Width = 90;
                y.Height = 24;
                y.Visible = false;
                loc2x4 += 346;
                if (i == 1 || i == 3 || i == 5) { loc1y2 += 141; loc2x4 = 0; }
                //lbl value
                Dbi.WinControl.Button.dbiButton z = new Dbi.WinControl.Button.dbiButton();
                z.Tag = i;
                z.BorderType = Dbi.enumBorderType.bt2D;
                z.Text = "";
                z.Font = f;
                z.Top = 32 + 90 + loc2y1;
                z.Left = 135 + 90 + loc3x5;
                z.Width = 106;
                z.Height = 24;
                z.Visible = false;
                loc3x5 += 346;
                if (i == 1 || i == 3 || i == 5) { loc2y1 += 141; loc3x5 = 0; }
                //
                myButtons[i] = b;
                lblMin[i] = x;
                lblPlus[i] = y;
                lblVal[i] = z;
                // Only the release events act. Both MouseDown handlers are empty, so a value moves
                // one step per tap.
                b.Click += new System.EventHandler(b_Click);
                x.MouseDown += new MouseEventHandler(lmin_MouseDown);
                x.MouseUp += new MouseEventHandler(lmin_MouseUp);
                y.MouseDown += new MouseEventHandler(lplus_MouseDown);
                y.MouseUp += new MouseEventHandler(lplus_MouseUp);
                //
                this.Controls.Add(b);
                this.Controls.Add(x);
                this.Controls.Add(y);
                this.Controls.Add(z);
            }

            // Hidden again together with the slider controls. VulMenuItems decides which ones
            // show.
            foreach (Dbi.WinControl.Button.dbiButton knoppen in myButtons)
            {
                knoppen.Visible = false;
            }
            // BringToFront puts each slider row above the button it overlaps, so taps on the row
            // reach the small controls and not the button.
            for (i = 0; i < 8; i++)
            {
                lblMin[i].Visible = false;
                lblMin[i].BringToFront();
                lblPlus[i].Visible = false;
                lblPlus[i].BringToFront();
                lblVal[i].Visible = false;
                lblVal[i].ForeColor = Color.Black;
                lblVal[i].BringToFront();
            }

            // Every value starts at 0 until VulItem sets the start value for its slider kind.
            for (i = 0; i < 8; i++) Val[i] = 0;

            panelSetupMode.Visible = false;
            lblSetup.Visible = false;
            setupmode = 0;
            // Background clicks show the hidden Setup label, and background double-clicks close
            // the form.
            this.MouseDoubleClick += new MouseEventHandler(this.Touch_MouseDoubleClick);
            this.MouseClick += new MouseEventHandler(this.Touch_MouseClick);
            //
            KnoppenKleuren();
            // Form, button and bar colours are set before the menu is built. Item colours follow
            // inside MaakMenuItems through VulItemBackColor.
            FormKleuren();
            BarKleuren();
            MaakMenuItems();
            //
            list = 0;
            item = 0;
            // Fills page 0/0 once. The ItemClick call below hides everything and fills it again.
            VulMenuItems();
            //
            Dbi.WinControl.ExplorerBar.ListClickEventArgs eventList;
            eventList = new Dbi.WinControl.ExplorerBar.ListClickEventArgs();
            eventList.ListIndex = 0;
            // Runs the list handler as if list 0 had been tapped, which also restarts the
            // temperature poll.
            dbiExplorerBar_ListClick(dbiExplorerBar, eventList);
            //
            Dbi.WinControl.ExplorerBar.ItemClickEventArgs eventItem;
            eventItem = new Dbi.WinControl.ExplorerBar.ItemClickEventArgs();
            eventItem.ListIndex = 0;
            eventItem.ItemIndex = 0;
            // Runs the item handler for item 0 of list 0. It clears TypeScroll, restarts the poll
            // and, since both indexes are set, refills the buttons.
            dbiExplorerBar_ItemClick(dbiExplorerBar, eventItem);
        }

        private void lplus_MouseUp(object sender, MouseEventArgs e)
        {
            // && binds tighter than ||. A press is therefore taken only when no exchange runs
            // (code "" or the pending marker "-") and a list and an item are selected. knop is set
            // only after the check, as it is shared with the send timer and the temperature display.
            if (Form1.code != "" && Form1.code != "-" || list == -1 || item == -1) return;
            // Tapping a different button's slider while a value is still waiting sends that older
            // value at once, for the old knop, before knop changes.
            if (tmrSendCode.Enabled && Convert.ToInt16(((Dbi.WinControl.Button.dbiButton)sender).Tag) != knop) tmrSendCode_Tick(sender, e);
            // The flush above can leave Form1.code at "C1" while its exchange runs, and then this
            // tap is dropped.
            if (Form1.code != "" && Form1.code != "-") return;
            knop = Convert.ToInt16(((Dbi.WinControl.Button.dbiButton)sender).Tag);
            // Marks a pending slider value. This blocks b_Click and the temperature poll until the
            // send or StatusDefault clears it.
            Form1.code = "-";
            // Makes the later send take a slider branch of ControleTouchTypeKnop.
            TouchTypeKnop = 1;
            // Each branch restarts tmrSendCode's one-second countdown by switching it off and on,
            // so a run of taps sends one value a second after the last tap. Percent example: 40
            // becomes 50 and shows 50%; at 100 the test fails and nothing changes.
            if (TypeScroll[knop] == 1 && Val[knop] < 100)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop] += 10;
                lblVal[knop].Text = Val[knop] + "%";
            }
            // Temperature moves one degree per tap from the start value 21 and stops at 41.
            if (TypeScroll[knop] == 2 && Val[knop] < 41)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop] += 1;
                lblVal[knop].Text = Val[knop] + "°C";
            }
            // Volume moves five per tap. From 90 one more tap gives 95, which is the top.
            if (TypeScroll[knop] == 3 && Val[knop] < 91)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop] += 5;
                lblVal[knop].Text = "Vol " + Val[knop];
            }
            // Sound choice runs from 0 to 7. The label shows the name of Form1.ArtSoundVars at
            // value + 3, so entries 3 to 10.
            if (TypeScroll[knop] == 4 && Val[knop] < 7)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop]++;
                lblVal[knop].Text = Val[knop] + " - " + Form1.ArtSoundVars[Val[knop] + 3].Name;
            }
            // If no branch ran, because the value is at its limit or the button has no slider
            // kind, and no older countdown is running, the "-" mark is cleared again.
            if (!tmrSendCode.Enabled) StatusDefault();
            // Red marks a value set here that has not been read back. SetActTemp, a list click or
            // an item click turns it black again.
            lblVal[knop].ForeColor = Color.Red;
        }

        /// <summary>
        /// Empty: all the work is done on release.
        /// </summary>
        private void lplus_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Mirror of lplus_MouseUp that steps down: percent to 0, temperature to 5, volume to 0 in
        /// fives and sound choice to 0.
        /// </summary>
        private void lmin_MouseUp(object sender, MouseEventArgs e)
        {
            if (Form1.code != "" && Form1.code != "-" || list == -1 || item == -1) return;
            // Same flush of another button's pending value as on the increase side.
            if (tmrSendCode.Enabled && Convert.ToInt16(((Dbi.WinControl.Button.dbiButton)sender).Tag) != knop) tmrSendCode_Tick(sender, e);
            if (Form1.code != "" && Form1.code != "-") return;
            knop = Convert.ToInt16(((Dbi.WinControl.Button.dbiButton)sender).Tag);
            Form1.code = "-";
            TouchTypeKnop = 1;
            if (TypeScroll[knop] == 1 && Val[knop] > 0)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop] -= 10;
                lblVal[knop].Text = Val[knop] + "%";
            }
            // From 6 one tap gives 5. That is the floor, since the test needs more than 5.
            if (TypeScroll[knop] == 2 && Val[knop] > 5)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop] -= 1;
                lblVal[knop].Text = Val[knop] + "°C";
            }
            // From the start value 30 the taps give 25, 20 and so on down to 5, then 0.
            if (TypeScroll[knop] == 3 && Val[knop] > 4)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop] -= 5;
                lblVal[knop].Text = "Vol " + Val[knop];
            }
            if (TypeScroll[knop] == 4 && Val[knop] > 0)
            {
                tmrSendCode.Enabled = false;
                tmrSendCode.Enabled = true;
                Val[knop]--;
                lblVal[knop].Text = Val[knop] + " - " + Form1.ArtSoundVars[Val[knop] + 3].Name;
            }
            if (!tmrSendCode.Enabled) StatusDefault();
            lblVal[knop].ForeColor = Color.Red;
        }

        private void lmin_MouseDown(object sender, MouseEventArgs e)
        {
        }

        //****************************************BUTTON AND LABEL CLICK******************************************
        private void b_Click(object sender, EventArgs e)
        {
            // Tag holds the button index 0 to 7 set in Touch_Load.
            int i = Convert.ToInt16(((Dbi.WinControl.Button.dbiButton)sender).Tag);
            // Works only when idle. A pending slider ("-") or a running exchange drops the press.
            if (Form1.code != "" || list == -1 || item == -1) return;
            // Stops any slider countdown so that it cannot fire during this send.
            tmrSendCode.Enabled = false;
            TouchTypeKnop = 0;
            // PortActie clears this first and sets it back only once the controller has sent a
            // byte. Lan sets it again after its connect wait.
            Form1.code = "C1";
            // Example: list 1, item 2, button 3 gives slot 32 + 16 + 3 = 51.
            itemdoorstuur = (list * 32) + (item * 8) + i;
            ControleTouchTypeKnop();
            // Com 0 selects the serial port and any other value selects the TCP link.
            if (Form1.SettingsVars[0].Com == 0)
            {
                PortActie("C1");
            }
            else
            {
                Lan("C1");
            }
        }

        //****************************************BARCLICK******************************************
        private void dbiExplorerBar_ListClick(object sender, Dbi.WinControl.ExplorerBar.ListClickEventArgs e)
        {
            // A slider value still waiting for its send goes out first, to the page it was set on.
            if (tmrSendCode.Enabled) tmrSendCode_Tick(sender, e);
            // A list change only hides the page. Refilling it is done by dbiExplorerBar_ItemClick,
            // which calls VulMenuItems.
            list = e.ListIndex;
            foreach (Dbi.WinControl.Button.dbiButton knoppen in myButtons)
            {
                knoppen.Visible = false;
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblMin)
            {
                knoppen.Visible = false;
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblPlus)
            {
                knoppen.Visible = false;
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblVal)
            {
                knoppen.Visible = false;
                knoppen.ForeColor = Color.Black;
            }
            //------touch temp timer-------
            TempTeller = 0;
            // The poll starts over at button 0, one second after the change.
            tmrTempOpvraag.Interval = 1000;
            tmrTempOpvraag.Enabled = false;
            tmrTempOpvraag.Enabled = true;
        }

        /// <summary>
        /// Smooth scrolling is switched on only at the bar's first draw.
        /// </summary>
        private void dbiExplorerBar_FirstDraw(object sender, Dbi.WinControl.ExplorerBar.FirstDrawEventArgs e)
        {
            dbiExplorerBar.SmoothScroll = true;
        }

        private void dbiExplorerBar_ItemClick(object sender, Dbi.WinControl.ExplorerBar.ItemClickEventArgs e)
        {
            // Like a list change, this first sends any slider value still waiting for the page it
            // was set on.
            if (tmrSendCode.Enabled) tmrSendCode_Tick(sender, e);
            item = e.ItemIndex;
            foreach (Dbi.WinControl.Button.dbiButton knoppen in myButtons)
            {
                knoppen.Visible = false;
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblMin)
            {
                knoppen.Visible = false;
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblPlus)
            {
                knoppen.Visible = false;
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblVal)
            {
                knoppen.Visible = false;
                knoppen.ForeColor = Color.Black;
            }
            // All slider kinds are cleared. Until VulMenuItems sets them again, slider taps change
            // nothing and the poll queries no button.
            for (int i = 0; i < 8; i++)
            {
                TypeScroll[i] = 0;
            }
            //------touch temp timer-------
            TempTeller = 0;
            tmrTempOpvraag.Interval = 1000;
            tmrTempOpvraag.Enabled = false;
            tmrTempOpvraag.Enabled = true;
            // A -1 index from the bar leaves the page hidden and empty, and the -1 checks in the
            // handlers block sending.
            if (e.ListIndex != -1 && e.ItemIndex != -1) VulMenuItems();
        }
        //************************************************SETUP button & label********************************
        private void Touch_MouseClick(object sender, MouseEventArgs e)
        {
            // A single background click shows the Setup label for three seconds, after which
            // tmrSetup_Tick hides it.
            if (setupmode == 0)
            {
                lblSetup.Visible = true;
                tmrSetup.Interval = 3000;
                tmrSetup.Enabled = true;
            }
        }

        private void Touch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Closes only when idle and outside setup mode. In serial mode the handlers are
            // removed before the port is closed, so this close does not run sp_Disposed.
            if (setupmode == 0 && Form1.code == "")
            {
                if (Form1.SettingsVars[0].Com == 0)
                {
                    sp.DataReceived -= new SerialDataReceivedEventHandler(this.sp_DataReceived);
                    sp.Disposed -= new EventHandler(this.sp_Disposed);
                    sp.Close();
                }
                touchsetupform = null;
                this.Visible = false;
                Close();
                tmrTempOpvraag.Enabled = false;
            }
        }
        //*********************************************Kleuren**************************************
        private void KnoppenKleuren()
        {
            //backcolor
            foreach (Dbi.WinControl.Button.dbiButton knoppen in myButtons)
            {
                // Each colour setting is a string with three-digit red, green and blue fields at
                // offsets 0, 4 and 8, with one character between them. For example, fields 064,
                // 128 and 255 give (64, 128, 255). A shorter string, a non-digit field or a field
                // above 255 throws.
                knoppen.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(8, 3)));
                knoppen.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(8, 3)));
                // Each helper call sets the fill, picture and text settings on all eight buttons
                // at once, so they are complete after the first pass of this loop.
                ButBackFillType(Form1.TSVars[0].ButBackFillType);
                knoppen.BorderColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBorderColor.Substring(8, 3)));
                knoppen.BackColorDown = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(8, 3)));
                knoppen.ForeColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(8, 3)));
                knoppen.ForeColorOver = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(8, 3)));
                ButPicPosition(Form1.TSVars[0].ButPicPosition);
                ButTextPosition(Form1.TSVars[0].ButTextPosition);
                // ButTextBold 1 gives bold and any other value gives regular, at ButTextSize
                // points.
                if (Form1.TSVars[0].ButTextBold == 1)
                {
                    Font f = new Font("Microsoft Sans Serif", (float)Form1.TSVars[0].ButTextSize, FontStyle.Bold);
                    knoppen.Font = f;
                }
                else
                {
                    Font f = new Font("Microsoft Sans Serif", (float)Form1.TSVars[0].ButTextSize, FontStyle.Regular);
                    knoppen.Font = f;
                }
            }

            // The slider controls take the button colours but keep the font and 2D border set in
            // Touch_Load.
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblMin)
            {
                knoppen.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(8, 3)));
                knoppen.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(8, 3)));
                knoppen.BackColorDown = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(8, 3)));
                knoppen.ForeColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(8, 3)));
                knoppen.ForeColorOver = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(8, 3)));
                lblMinBackFillType(Form1.TSVars[0].ButBackFillType);
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblPlus)
            {
                knoppen.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(8, 3)));
                knoppen.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(8, 3)));
                knoppen.BackColorDown = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorDown.Substring(8, 3)));
                knoppen.ForeColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(8, 3)));
                knoppen.ForeColorOver = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColorOver.Substring(8, 3)));
                lblPlusBackFillType(Form1.TSVars[0].ButBackFillType);
            }
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblVal)
            {
                knoppen.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColor.Substring(8, 3)));
                knoppen.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButBackColorTo.Substring(8, 3)));
                knoppen.ForeColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].ButForeColor.Substring(8, 3)));
                lblValBackFillType(Form1.TSVars[0].ButBackFillType);
            }
        }

        /// <summary>
        /// Maps the stored fill code 0 to 10 onto the library's fill types. Any other code leaves
        /// the current fill unchanged.
        /// </summary>
        private void ButBackFillType(int index)
        {
            foreach (Dbi.WinControl.Button.dbiButton knoppen in myButtons)
            {
                switch (index)
                {
                    case 0: knoppen.BackFillType = Dbi.enumFillType.ftNone; break;
                    case 1: knoppen.BackFillType = Dbi.enumFillType.ftTopDown; break;
                    case 2: knoppen.BackFillType = Dbi.enumFillType.ftBottomUp; break;
                    case 3: knoppen.BackFillType = Dbi.enumFillType.ftRightLeft; break;
                    case 4: knoppen.BackFillType = Dbi.enumFillType.ftLeftRight; break;
                    case 5: knoppen.BackFillType = Dbi.enumFillType.ftTopLeftDiag; break;
                    case 6: knoppen.BackFillType = Dbi.enumFillType.ftBottomLeftDiag; break;
                    case 7: knoppen.BackFillType = Dbi.enumFillType.ftTopRightDiag; break;
                    case 8: knoppen.BackFillType = Dbi.enumFillType.ftBottomRightDiag; break;
                    case 9: knoppen.BackFillType = Dbi.enumFillType.ftInCenter; break;
                    case 10: knoppen.BackFillType = Dbi.enumFillType.ftOutCenter; break;
                }
            }
        }

        /// <summary>
        /// Same code mapping, applied to the decrease controls.
        /// </summary>
        private void lblMinBackFillType(int index)
        {
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblMin)
            {
                switch (index)
                {
                    case 0: knoppen.BackFillType = Dbi.enumFillType.ftNone; break;
                    case 1: knoppen.BackFillType = Dbi.enumFillType.ftTopDown; break;
                    case 2: knoppen.BackFillType = Dbi.enumFillType.ftBottomUp; break;
                    case 3: knoppen.BackFillType = Dbi.enumFillType.ftRightLeft; break;
                    case 4: knoppen.BackFillType = Dbi.enumFillType.ftLeftRight; break;
                    case 5: knoppen.BackFillType = Dbi.enumFillType.ftTopLeftDiag; break;
                    case 6: knoppen.BackFillType = Dbi.enumFillType.ftBottomLeftDiag; break;
                    case 7: knoppen.BackFillType = Dbi.enumFillType.ftTopRightDiag; break;
                    case 8: knoppen.BackFillType = Dbi.enumFillType.ftBottomRightDiag; break;
                    case 9: knoppen.BackFillType = Dbi.enumFillType.ftInCenter; break;
                    case 10: knoppen.BackFillType = Dbi.enumFillType.ftOutCenter; break;
                }
            }
        }

        /// <summary>
        /// Same code mapping, applied to the increase controls.
        /// </summary>
        private void lblPlusBackFillType(int index)
        {
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblPlus)
            {
                switch (index)
                {
                    case 0: knoppen.BackFillType = Dbi.enumFillType.ftNone; break;
                    case 1: knoppen.BackFillType = Dbi.enumFillType.ftTopDown; break;
                    case 2: knoppen.BackFillType = Dbi.enumFillType.ftBottomUp; break;
                    case 3: knoppen.BackFillType = Dbi.enumFillType.ftRightLeft; break;
                    case 4: knoppen.BackFillType = Dbi.enumFillType.ftLeftRight; break;
                    case 5: knoppen.BackFillType = Dbi.enumFillType.ftTopLeftDiag; break;
                    case 6: knoppen.BackFillType = Dbi.enumFillType.ftBottomLeftDiag; break;
                    case 7: knoppen.BackFillType = Dbi.enumFillType.ftTopRightDiag; break;
                    case 8: knoppen.BackFillType = Dbi.enumFillType.ftBottomRightDiag; break;
                    case 9: knoppen.BackFillType = Dbi.enumFillType.ftInCenter; break;
                    case 10: knoppen.BackFillType = Dbi.enumFillType.ftOutCenter; break;
                }
            }
        }

        /// <summary>
        /// Same code mapping, applied to the value displays.
        /// </summary>
        private void lblValBackFillType(int index)
        {
            foreach (Dbi.WinControl.Button.dbiButton knoppen in lblVal)
            {
                switch (index)
                {
                    case 0: knoppen.BackFillType = Dbi.enumFillType.ftNone; break;
                    case 1: knoppen.BackFillType = Dbi.enumFillType.ftTopDown; break;
                    case 2: knoppen.BackFillType = Dbi.enumFillType.ftBottomUp; break;
                    case 3: knoppen.BackFillType = Dbi.enumFillType.ftRightLeft; break;
                    case 4: knoppen.BackFillType = Dbi.enumFillType.ftLeftRight; break;
                    case 5: knoppen.BackFillType = Dbi.enumFillType.ftTopLeftDiag; break;
                    case 6: knoppen.BackFillType = Dbi.enumFillType.ftBottomLeftDiag; break;
                    case 7: knoppen.BackFillType = Dbi.enumFillType.ftTopRightDiag; break;
                    case 8: knoppen.BackFillType = Dbi.enumFillType.ftBottomRightDiag; break;
                    case 9: knoppen.BackFillType = Dbi.enumFillType.ftInCenter; break;
                    case 10: knoppen.BackFillType = Dbi.enumFillType.ftOutCenter; break;
                }
            }
        }

        /// <summary>
        /// Codes 0 to 8 give the picture alignment: bottom row first, then middle, then top. Other
        /// codes change nothing.
        /// </summary>
        private void ButPicPosition(int index)
        {
            foreach (Dbi.WinControl.Button.dbiButton knoppen in myButtons)
            {
                switch (index)
                {
                    case 0: knoppen.PicPosition = ContentAlignment.BottomCenter; break;
                    case 1: knoppen.PicPosition = ContentAlignment.BottomLeft; break;
                    case 2: knoppen.PicPosition = ContentAlignment.BottomRight; break;
                    case 3: knoppen.PicPosition = ContentAlignment.MiddleCenter; break;
                    case 4: knoppen.PicPosition = ContentAlignment.MiddleLeft; break;
                    case 5: knoppen.PicPosition = ContentAlignment.MiddleRight; break;
                    case 6: knoppen.PicPosition = ContentAlignment.TopCenter; break;
                    case 7: knoppen.PicPosition = ContentAlignment.TopLeft; break;
                    case 8: knoppen.PicPosition = ContentAlignment.TopRight; break;
                }
            }
        }

        /// <summary>
        /// Same code order, used for the caption alignment.
        /// </summary>
        private void ButTextPosition(int index)
        {
            foreach (Dbi.WinControl.Button.dbiButton knoppen in myButtons)
            {
                switch (index)
                {
                    case 0: knoppen.TextAlign = ContentAlignment.BottomCenter; break;
                    case 1: knoppen.TextAlign = ContentAlignment.BottomLeft; break;
                    case 2: knoppen.TextAlign = ContentAlignment.BottomRight; break;
                    case 3: knoppen.TextAlign = ContentAlignment.MiddleCenter; break;
                    case 4: knoppen.TextAlign = ContentAlignment.MiddleLeft; break;
                    case 5: knoppen.TextAlign = ContentAlignment.MiddleRight; break;
                    case 6: knoppen.TextAlign = ContentAlignment.TopCenter; break;
                    case 7: knoppen.TextAlign = ContentAlignment.TopLeft; break;
                    case 8: knoppen.TextAlign = ContentAlignment.TopRight; break;
                }
            }
        }

        private void FormKleuren()
        {
            // Form background from FormBackColor, in the same three-field format.
            this.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].FormBackColor.Substring(8, 3)));
        }

        /// <summary>
        /// Per-item colours need the items to exist. They are set by VulItemBackColor, which
        /// MaakMenuItems and btnSetupKleuren_Click call.
        /// </summary>
        private void BarKleuren()
        {
            dbiExplorerBar.BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColor.Substring(8, 3)));
            dbiExplorerBar.BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBackColorTo.Substring(8, 3)));
            BarBackFillType(Form1.TSVars[0].BarBackFillType);
            dbiExplorerBar.ItemBackColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorSelect.Substring(8, 3)));
            dbiExplorerBar.ItemBorderColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBorderColorSelect.Substring(8, 3)));
            BarItemBorderTypeSelect(Form1.TSVars[0].BarItemBorderTypeSelect);
            dbiExplorerBar.BorderColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarBorderColor.Substring(8, 3)));
            dbiExplorerBar.ListBackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColor.Substring(8, 3)));
            dbiExplorerBar.ListBackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorTo.Substring(8, 3)));
            BarListBackFillType(Form1.TSVars[0].BarListBackFillType);
            dbiExplorerBar.ListBackColorSelect = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelect.Substring(8, 3)));
            dbiExplorerBar.ListBackColorSelectTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarListBackColorSelectTo.Substring(8, 3)));
        }

        /// <summary>
        /// Same 0 to 10 fill codes, for the bar background.
        /// </summary>
        private void BarBackFillType(int index)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftNone; break;
                case 1: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftTopDown; break;
                case 2: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftBottomUp; break;
                case 3: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftRightLeft; break;
                case 4: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftLeftRight; break;
                case 5: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftTopLeftDiag; break;
                case 6: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftBottomLeftDiag; break;
                case 7: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftTopRightDiag; break;
                case 8: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftBottomRightDiag; break;
                case 9: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftInCenter; break;
                case 10: dbiExplorerBar.BackFillType = Dbi.enumFillType.ftOutCenter; break;
            }
        }

        /// <summary>
        /// Same 0 to 10 fill codes, for the list headers.
        /// </summary>
        private void BarListBackFillType(int index)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftNone; break;
                case 1: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftTopDown; break;
                case 2: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftBottomUp; break;
                case 3: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftRightLeft; break;
                case 4: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftLeftRight; break;
                case 5: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftTopLeftDiag; break;
                case 6: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftBottomLeftDiag; break;
                case 7: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftTopRightDiag; break;
                case 8: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftBottomRightDiag; break;
                case 9: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftInCenter; break;
                case 10: dbiExplorerBar.ListFillType = Dbi.enumFillType.ftOutCenter; break;
            }
        }

        /// <summary>
        /// Codes 0 to 7 choose the border around the selected item. Other codes change nothing.
        /// </summary>
        private void BarItemBorderTypeSelect(int index)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.btNone; break;
                case 1: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.bt3DRaised; break;
                case 2: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.bt3DWindow; break;
                case 3: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.bt2D; break;
                case 4: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.bt3DLowered; break;
                case 5: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.bt3DOutline; break;
                case 6: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.bt3D; break;
                case 7: dbiExplorerBar.ItemBorderTypeSelect = Dbi.enumBorderType.btTopLine; break;
            }
        }

        /// <summary>
        /// Colours every item of up to four lists with four items each. A missing list or item
        /// throws inside the try and is skipped, so a sparse menu is still coloured where it has
        /// entries.
        /// </summary>
        private void VulItemBackColor()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    try
                    {
                        dbiExplorerBar.Lists[i].Items[j].BackColor = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColor.Substring(8, 3)));
                        dbiExplorerBar.Lists[i].Items[j].BackColorTo = Color.FromArgb(Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(0, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(4, 3)), Convert.ToInt16(Form1.TSVars[0].BarItemBackColorTo.Substring(8, 3)));
                        BarItemBackFillType(Form1.TSVars[0].BarItemBackFillType, i, j);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Item fill with the same 0 to 10 codes, for one list and item.
        /// </summary>
        private void BarItemBackFillType(int index, int listx, int itemx)
        {
            switch (index)
            {
                case 0: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftNone; break;
                case 1: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftTopDown; break;
                case 2: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftBottomUp; break;
                case 3: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftRightLeft; break;
                case 4: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftLeftRight; break;
                case 5: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftTopLeftDiag; break;
                case 6: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftBottomLeftDiag; break;
                case 7: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftTopRightDiag; break;
                case 8: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftBottomRightDiag; break;
                case 9: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftInCenter; break;
                case 10: dbiExplorerBar.Lists[listx].Items[itemx].FillType = Dbi.enumFillType.ftOutCenter; break;
            }
        }
        //******************************Temperatuur**************************
        private delegate void SetOneInt(int x);
        /// <summary>
        /// Can be reached from the serial DataReceived thread, so it calls itself again on the UI
        /// thread through Invoke before touching the labels. The value goes to the button that knop
        /// names when it runs.
        /// </summary>
        private void SetActTemp(int x)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetOneInt(SetActTemp), new object[] { x });
            }
            else
            {
                Val[knop] = x;
                lblVal[knop].Text = x + "°C";
                lblVal[knop].ForeColor = Color.Black;
            }
        }
        //********************************LAYOUT upgdate*********************
        public void MaakMenuItems()
        {
            // Rebuilds the bar from scratch. Lists and items are created only for slots whose Type
            // is not 99.
            dbiExplorerBar.Lists.Clear();
            // Slot i maps to list i / 32 and item (i % 32) / 8. For example, slot 45 goes to list
            // 1, item 1.
            for (int i = 0; i < 128; i++)
            {
                if (Form1.TouchVars[i].Type != 99)
                {
                    try
                    {
                        // Each of an item's eight slots writes its MenuItem text here, so the last
                        // non-empty slot of the item gives the caption.
                        dbiExplorerBar.Lists[i / 32].Items[(i - ((i / 32) * 32)) / 8].Text = Form1.TouchVars[i].MenuItem;
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        try
                        {
                            // A missing item is appended. It lands at the computed index only if
                            // the earlier items of its list already exist.
                            dbiExplorerBar.Lists[i / 32].Items.Add(Form1.TouchVars[i].MenuItem);
                        }
                        catch
                        {
                            // A missing list is created and named after the slot's MenuGroep. As
                            // with items, it gets index i / 32 only when the lists before it
                            // exist. The local name hides the list field inside this block.
                            Dbi.WinControl.ExplorerBar.dbiExplorerList list = dbiExplorerBar.Lists.Add(Form1.TouchVars[i].MenuGroep);
                            dbiExplorerBar.Lists[i / 32].Items.Add(Form1.TouchVars[i].MenuItem);
                        }
                    }
                    // The image follows the same rule as the text: the last non-empty slot of an
                    // item sets it.
                    TouchMap.Class c = new TouchMap.Class();
                    dbiExplorerBar.Lists[i / 32].Items[(i - ((i / 32) * 32)) / 8].Image = c.GetImage(Form1.TouchVars[i].MenuIcon);
                }
            }
            // Item colours are applied after all items exist.
            VulItemBackColor();
        }

        /// <summary>
        /// Fills the eight buttons for the current list and item from their slots.
        /// </summary>
        public void VulMenuItems()
        {
            int i;
            //---------default----------
            for (i = 0; i < 8; i++)
            {
                myButtons[i].Text = "";
                myButtons[i].Picture = null;
                lblMin[i].Visible = false;
                lblPlus[i].Visible = false;
                lblVal[i].Visible = false;
                lblVal[i].ForeColor = Color.Black;
                // With ButVisible 0, buttons without a slot are hidden; otherwise every button
                // shows, and the empty ones stay blank. VulItem overwrites the placeholder text
                // whenever the slot is filled.
                if (Form1.TSVars[0].ButVisible == 0)
                {
                    myButtons[i].Visible = false;
                    myButtons[i].Text = "jkjkljkl";
                }
                else
                {
                    myButtons[i].Visible = true;
                }
            }
            //------------------
            for (i = 0; i < 8; i++)
            {
                // Type 99 marks an empty slot. Its button keeps the defaults set above.
                if (Form1.TouchVars[(list * 32) + (item * 8) + i].Type != 99)
                {
                    VulItem(i);
                }
            }
        }

        /// <summary>
        /// The parameter knop hides the field of the same name, so filling does not change the
        /// field. It sets the bar item's caption and image again from this slot, then the button
        /// itself.
        /// </summary>
        private void VulItem(int knop)
        {
            try
            {
                dbiExplorerBar.Lists[list].Items[item].Text = Form1.TouchVars[(list * 32) + (item * 8) + knop].MenuItem;
            }
            catch (ArgumentOutOfRangeException)
            {
                dbiExplorerBar.Lists[list].Items.Add(Form1.TouchVars[(list * 32) + (item * 8) + knop].MenuItem);
            }
            TouchMap.Class c = new TouchMap.Class();
            dbiExplorerBar.Lists[list].Items[item].Image = c.GetImage(Form1.TouchVars[(list * 32) + (item * 8) + knop].MenuIcon);

            myButtons[knop].Visible = true;
            // Starts as no slider. The type checks below set the kind and the start value.
            TypeScroll[knop] = 0;
            myButtons[knop].Text = Form1.TouchVars[(list * 32) + (item * 8) + knop].Text;
            myButtons[knop].Picture = c.GetImage(Form1.TouchVars[(list * 32) + (item * 8) + knop].ItemIcon);
            // Type 1 is a percent slider starting at 0. Type 11 with Uitgang below 4 becomes the
            // same kind of slider.
            if (Form1.TouchVars[(list * 32) + (item * 8) + knop].Type == 1)
            {
                lblMin[knop].Visible = true;
                lblPlus[knop].Visible = true;
                lblVal[knop].Visible = true;
                lblVal[knop].Text = "";
                lblVal[knop].ForeColor = Color.Black;
                Val[knop] = 0;
                TypeScroll[knop] = 1;
            }
            //scroll 0-255
            if (Form1.TouchVars[(list * 32) + (item * 8) + knop].Type == 11 && Form1.TouchVars[(list * 32) + (item * 8) + knop].Uitgang < 4)
            {
                lblMin[knop].Visible = true;
                lblPlus[knop].Visible = true;
                lblVal[knop].Visible = true;
                lblVal[knop].Text = "";
                lblVal[knop].ForeColor = Color.Black;
                Val[knop] = 0;
                TypeScroll[knop] = 1;
            }
            //scroll temperatuur
            if (Form1.TouchVars[(list * 32) + (item * 8) + knop].Type == 2)
            {
                // Type 2 is a temperature slider starting at 21 degrees. The poll later replaces
                // that value with the reading.
                lblMin[knop].Visible = true;
                lblPlus[knop].Visible = true;
                lblVal[knop].Visible = true;
                lblVal[knop].Text = "";
                lblVal[knop].ForeColor = Color.Black;
                Val[knop] = 21;
                TypeScroll[knop] = 2;
            }
            //scroll muziek
            if (Form1.TouchVars[(list * 32) + (item * 8) + knop].Type == 15)
            {
                lblMin[knop].Visible = true;
                lblPlus[knop].Visible = true;
                lblVal[knop].Visible = true;
                lblVal[knop].Text = "";
                lblVal[knop].ForeColor = Color.Black;
                // Type 15 shows the slider row for any output, but only Uitgang 2 (volume, from
                // 30) and Uitgang 21 (sound choice, from 0) give it a kind. For other outputs the
                // row shows and taps change nothing.
                if (Form1.TouchVars[(list * 32) + (item * 8) + knop].Uitgang == 2)
                {
                    Val[knop] = 30;
                    TypeScroll[knop] = 3;
                }
                if (Form1.TouchVars[(list * 32) + (item * 8) + knop].Uitgang == 21)
                {
                    Val[knop] = 0;
                    TypeScroll[knop] = 4;
                }
            }
        }

        //********************************************SET-UP MODE**********************************
        private void lblSetup_Click(object sender, EventArgs e)
        {
            // Setup mode can only be entered through this label, which only a single click shows,
            // for three seconds.
            panelSetupMode.Visible = true;
            setupmode = 1;
            lblSetup.Visible = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Leaving setup mode lets the Setup label and the double-click close work again.
            tmrSetup.Enabled = false;
            setupmode = 0;
            panelSetupMode.Visible = false;
        }

        /// <summary>
        /// Hides the label when the three seconds run out.
        /// </summary>
        private void tmrSetup_Tick(object sender, EventArgs e)
        {
            tmrSetup.Enabled = false;
            lblSetup.Visible = false;
        }

        private void btnSetupKnoppen_Click(object sender, EventArgs e)
        {
            // Sets Form1.EditVars[7].File to 1 before the modal dialog opens.
            Form1.EditVars[7].File = 1;
            touchsetupform.ShowDialog();
            // After the dialog closes, the bar and buttons are rebuilt from Form1.TouchVars as it
            // stands then.
            MaakMenuItems();
            VulMenuItems();
        }

        private void btnSetupKleuren_Click(object sender, EventArgs e)
        {
            Form1.EditVars[7].File = 1;
            touchsetupbform.ShowDialog();
            // All colours are read again from Form1.TSVars after the colour dialog closes.
            KnoppenKleuren();
            FormKleuren();
            BarKleuren();
            VulItemBackColor();
        }
        //***********************Verstuur de code****************************************
        private void tmrSendCode_Tick(object sender, EventArgs e)
        {
            // Fires once, a second after the last slider press (or is called at once when another
            // button's slider is pressed), and sends the value of the button in knop.
            tmrSendCode.Enabled = false;
            //-------tcp-----
            Form1.code = "C1";
            // knop still holds the tapped button, since the "-" mark kept the poll and b_Click
            // from changing it in the meantime.
            itemdoorstuur = (list * 32) + (item * 8) + knop;
            // TouchTypeKnop is 1 when a slider tap started the countdown, so a slider branch is
            // taken.
            ControleTouchTypeKnop();
            if (Form1.SettingsVars[0].Com == 0)
            {
                PortActie("C1");
            }
            else
            {
                Lan("C1");
            }
        }

        /// <summary>
        /// Fills Form1.PcActieAdres, PcActieUitgang and PcActieActie for the slot in itemdoorstuur.
        /// The serial and LAN senders send these values.
        /// </summary>
        private void ControleTouchTypeKnop()
        {
            // Plain button: the address comes from the slot and the action is looked up in
            // Form1.ConversieVars. The output is looked up there too, except for addresses 83, 84
            // and 87, which take Uitgang unchanged.
            if (TouchTypeKnop == 0)
            {
                Form1.PcActieAdres = Form1.TouchVars[itemdoorstuur].Adres;
                if (Form1.TouchVars[itemdoorstuur].Adres == 83) Form1.PcActieUitgang = Form1.TouchVars[itemdoorstuur].Uitgang;
                else if (Form1.TouchVars[itemdoorstuur].Adres == 84) Form1.PcActieUitgang = Form1.TouchVars[itemdoorstuur].Uitgang;
                else if (Form1.TouchVars[itemdoorstuur].Adres == 87) Form1.PcActieUitgang = Form1.TouchVars[itemdoorstuur].Uitgang;
                else Form1.PcActieUitgang = Convert.ToByte(Form1.ConversieVars[Form1.TouchVars[itemdoorstuur].Uitgang].To);
                Form1.PcActieActie = Convert.ToByte(Form1.ConversieVars[Form1.TouchVars[itemdoorstuur].Actie].To);
            }
            if (TouchTypeKnop == 1 && TypeScroll[knop] == 1)
            {
                Form1.PcActieAdres = Form1.TouchVars[itemdoorstuur].Adres;
                Form1.PcActieUitgang = Convert.ToByte(Form1.ConversieVars[Form1.TouchVars[itemdoorstuur].Uitgang].To);
                // Percent values 0 to 90 look up ConversieVars at the value itself, and 100 uses
                // entry 90. For example, Val 50 sends ConversieVars[50].To.
                if (Val[knop] == 100) Form1.PcActieActie = Convert.ToByte(Form1.ConversieVars[90].To);
                else Form1.PcActieActie = Convert.ToByte(Form1.ConversieVars[Val[knop]].To);
            }
            // Temperature uses the degrees as the index, so 21 sends ConversieVars[21].To.
            if (TouchTypeKnop == 1 && TypeScroll[knop] == 2)
            {
                Form1.PcActieAdres = Form1.TouchVars[itemdoorstuur].Adres;
                Form1.PcActieUitgang = Convert.ToByte(Form1.ConversieVars[Form1.TouchVars[itemdoorstuur].Uitgang].To);
                Form1.PcActieActie = Convert.ToByte(Form1.ConversieVars[Val[knop]].To);
            }
            // Volume and sound choice use the fixed outputs 32 and 33 instead of the slot's
            // output. The action is again looked up by value.
            if (TouchTypeKnop == 1 && TypeScroll[knop] == 3)
            {
                Form1.PcActieAdres = Form1.TouchVars[itemdoorstuur].Adres;
                Form1.PcActieUitgang = 32;
                Form1.PcActieActie = Convert.ToByte(Form1.ConversieVars[Val[knop]].To);
            }
            if (TouchTypeKnop == 1 && TypeScroll[knop] == 4)
            {
                Form1.PcActieAdres = Form1.TouchVars[itemdoorstuur].Adres;
                Form1.PcActieUitgang = 33;
                Form1.PcActieActie = Convert.ToByte(Form1.ConversieVars[Val[knop]].To);
            }
        }
        //***********************Verstuur de temp opvraag****************************************
        private void tmrTempOpvraag_Tick(object sender, EventArgs e)
        {
            // Skips the tick while anything is in progress. TempTeller does not move, so the same
            // button is tried again on the next tick.
            if (Form1.code != "" || list == -1 || item == -1) return;
            // Only temperature sliders are queried.
            if (TypeScroll[TempTeller] == 2)
            {
                // After a query the next check waits one second, while a button without a
                // temperature slider costs half a second. Example with a temperature slider on
                // button 3 only: buttons 0 to 2 take 500 ms each, the query is followed by 1000
                // ms, and after button 7 the scan pauses for 30 s.
                tmrTempOpvraag.Interval = 1000;
                // knop is set to the polled button so that the reply lands on its label.
                knop = TempTeller;
                // Stops any slider countdown so that it cannot fire during the query.
                tmrSendCode.Enabled = false;
                //-------tcp-----
                Form1.code = "t1";
                itemdoorstuur = (list * 32) + (item * 8) + knop;
                Form1.PcActieAdres = Form1.TouchVars[itemdoorstuur].Adres;
                // The output is mapped once through Form1.ConversieVars and held in PcActieUitgang
                // for both paths.
                Form1.PcActieUitgang = Convert.ToByte(Form1.ConversieVars[Form1.TouchVars[itemdoorstuur].Uitgang].To);

                // Com 0 selects the serial query and any other value selects the LAN query.
                if (Form1.SettingsVars[0].Com == 0)
                {
                    PortTemp("t1");
                }
                else
                {
                    Lan("t1");
                }
            }
            else
            {
                // The half-second step is what lets the scan pass quickly over buttons without a
                // temperature slider.
                tmrTempOpvraag.Interval = 500;
            }
            TempTeller++;
            // A full pass over eight buttons ends with a 30 s pause before scanning again from
            // button 0.
            if (TempTeller == 8)
            {
                tmrTempOpvraag.Interval = 30000;
                TempTeller = 0;
            }
        }
        //***********************Verstuur de code via Lan****************************************
        public void Lan(string codes) //********************************LAN************************************
        {
            // Create a TCP/IP socket.
            client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Connect to the remote endpoint.
            allDone.Reset();
            // Connects to the IP address and port in SettingsVars. ConnectCallback1 sets allDone
            // when the attempt ends.
            client.BeginConnect(Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort, new AsyncCallback(ConnectCallback1), client);
            // The UI thread waits at most two seconds. If the link is not up by then, LanSendIntro
            // later sees client.Connected false and shows its message.
            allDone.WaitOne(2000);
            // The command is stored in Form1.code only now, and tim_Tick reads it back to choose
            // the message.
            Form1.code = codes;
            // The send runs ten milliseconds later from tim_Tick on the UI thread, after the
            // calling click or timer handler has returned.
            tim.Interval = 10;
            tim.Enabled = true;
        }

        /// <summary>
        /// Completion callback of the connect. A failed connect is swallowed and shows only as
        /// client.Connected false. allDone is set either way, so Lan does not wait the full two
        /// seconds.
        /// </summary>
        private void ConnectCallback1(IAsyncResult ar)
        {
            Socket client = (Socket)ar.AsyncState;
            try
            {
                client.EndConnect(ar);
            }
            catch
            {
            }
            allDone.Set();
        }

        /// <summary>
        /// One-shot that sends the command held in Form1.code, closes the socket and returns to
        /// idle, whatever the send did.
        /// </summary>
        private void tim_Tick(object sender, EventArgs e)
        {
            // Switched off first so that the send runs only once per Lan call.
            tim.Enabled = false;
            if (Form1.code == "t1")
            {
                LanSendTemp();
            }
            if (Form1.code == "C1")
            {
                LanSendActie();
            }
            // The socket is closed for every command, including after a failed send.
            client.Close();
            StatusDefault();
        }

        /// <summary>
        /// Temperature request: the header carrying the t1 command, then the address and the mapped
        /// output twice, then a wait of up to one second for the reply.
        /// </summary>
        private void LanSendTemp()
        {
            // Lead byte of the header. LanSendActie writes the same value.
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('t'); //Commandoletter
            LanIntro[2] = Convert.ToByte('1');
            // Stops when the socket is not connected; LanSendIntro has already shown a message
            // then.
            if (!LanSendIntro(LanIntro, LanIntro.Length)) return;

            //adres
            LanOutput[0] = Convert.ToByte(Form1.PcActieAdres);
            //Uitgang
            LanOutput[1] = Convert.ToByte(Form1.PcActieUitgang);
            //actie
            LanOutput[2] = Convert.ToByte(Form1.PcActieUitgang);
            // The third body byte repeats the output.
            LanSendOutput(LanOutput, 3);
            // A reply that does not arrive within a second ends the request without changing the
            // value.
            if (Receive(1000, 0))
            {
                // A reply of 238 is taken as no reading and leaves the value alone. Any other byte
                // becomes Form1.PcActieWaarde.
                if (LanInput[0] == 238)
                {
                    return;
                }
                else
                {
                    Form1.PcActieWaarde = LanInput[0];
                }
            }
            else
            {
                return;
            }
            // The value is stored for any reading, but only readings below 51 are shown. For
            // example, 23 shows 23°C, while 60 changes Val only.
            Val[knop] = Form1.PcActieWaarde;
            if (Convert.ToInt16(Form1.PcActieWaarde) < 51)
                SetActTemp(Form1.PcActieWaarde);
        }

        /// <summary>
        /// Action send: the header carrying the C1 command, then the three PcActie values. No reply
        /// is read.
        /// </summary>
        private void LanSendActie()
        {
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('C');
            LanIntro[2] = Convert.ToByte('1');
            if (!LanSendIntro(LanIntro, LanIntro.Length)) return;

            //adres
            LanOutput[0] = Convert.ToByte(Form1.PcActieAdres);
            //Uitgang
            LanOutput[1] = Convert.ToByte(Form1.PcActieUitgang);
            //actie
            LanOutput[2] = Convert.ToByte(Form1.PcActieActie);
            LanSendOutput(LanOutput, 3);
        }

        /// <summary>
        /// Waits for SendCallback1 to set allDone, with no time limit.
        /// </summary>
        private bool LanSendIntro(byte[] LanIntro, int aantal)
        {
            if (client.Connected)
            {
                // Begin sending the data to the remote device.
                allDone.Reset();
                client.BeginSend(LanIntro, 0, aantal, 0, new AsyncCallback(SendCallback1), client);
                allDone.WaitOne();
                return true;
            }
            else
            {
                // The message text follows language setting 1 or 2. With any other setting no
                // message is shown, but false is still returned.
                if (Form1.SettingsVars[0].Taal == 1) System.Windows.Forms.MessageBox.Show("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (Form1.SettingsVars[0].Taal == 2) System.Windows.Forms.MessageBox.Show("Pas de connection!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Same wait on allDone as LanSendIntro. It always returns true.
        /// </summary>
        private bool LanSendOutput(byte[] LanOutput, int aantal)
        {
            // Begin sending the data to the remote device.
            allDone.Reset();
            client.BeginSend(LanOutput, 0, aantal, 0, new AsyncCallback(SendCallback1), client);
            allDone.WaitOne();
            return true;
        }

        /// <summary>
        /// Shared by both sends. It signals completion without reading the send result.
        /// </summary>
        private void SendCallback1(IAsyncResult ar)
        {
            // Signal that all bytes have been sent.
            allDone.Set();
        }
        //***********************Verstuur de temp opvraag via port****************************************
        public void PortTemp(string codes)
        {
            // Cleared first so that a failed open leaves the form idle. It is set to codes only
            // after the controller has sent a byte.
            Form1.code = "";
            try
            {
                // Open failures other than the two caught exception types are not handled here.
                sp.Open();
            }
            catch (IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            // Old input is dropped, so the ReadByte below waits up to ReadTimeout for a new byte
            // from the controller.
            sp.DiscardInBuffer();
            try
            {
                // The byte's value is not checked. Any byte that arrives in time lets the request
                // go out.
                int b = sp.ReadByte();
                // Set before writing so that sp_DataReceived, which handles the answer on another
                // thread, finds the matching case.
                Form1.code = codes;
                // The request string goes out, and the controller's reply arrives through
                // sp_DataReceived.
                sp.Write("t1");
            }
            catch (TimeoutException)
            {
                // If no byte arrives within the timeout, the form goes back to idle and the port
                // is closed, which also raises Disposed.
                Form1.code = "";
                sp.Close();
            }
        }
        //***********************Verstuur de actie via port****************************************
        public void PortActie(string codes)
        {
            // Same handshake as PortTemp, but for the action request. sp_DataReceived then writes
            // the three action bytes.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                int b = sp.ReadByte();
                Form1.code = codes;
                sp.Write("C1");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
            }
        }
        //***********************SP_DATARECEIVED*****************************
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // A second event that arrives while one is running returns at once. The finally block
            // releases the guard.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // Ten seconds for each read inside the exchange. sp_Disposed sets it back to two once
            // the port closes.
            sp.ReadTimeout = 10000;
            try
            {
                // With Form1.code empty or "-", no case matches and the event does nothing.
                switch (Form1.code)
                {
                    case "C1":
                        // The first byte must be the controller's expected answer to the request.
                        // Any other value ends the exchange by closing the port.
                        if (sp.ReadByte() != 67)
                        {
                            sp.Close();
                            break;
                        }
                        // A short pause comes before the body. Address, output and action then go
                        // out as single bytes.
                        Thread.Sleep(100);
                        WriteOneByte((byte)Form1.PcActieAdres);
                        WriteOneByte((byte)Form1.PcActieUitgang);
                        WriteOneByte((byte)Form1.PcActieActie);
                        // Closing also raises Disposed, and sp_Disposed clears Form1.code, which
                        // ends the busy state.
                        sp.Close();
                        break;
                    case "t1":
                        // Same check for the temperature request, against its own expected answer
                        // byte.
                        if (sp.ReadByte() != 116)
                        {
                            sp.Close();
                            break;
                        }
                        Thread.Sleep(100);
                        WriteOneByte((byte)Form1.PcActieAdres);
                        // The output byte sent here, twice, is looked up through
                        // Form1.ConversieVars at PcActieUitgang. The LAN path sends PcActieUitgang
                        // itself.
                        WriteOneByte((byte)Form1.ConversieVars[Form1.PcActieUitgang].To);
                        WriteOneByte((byte)Form1.ConversieVars[Form1.PcActieUitgang].To);
                        // The reading is taken before the port closes.
                        Form1.PcActieWaarde = sp.ReadByte();
                        sp.Close();
                        // As on LAN, 238 means no reading. Any other value is stored, and readings
                        // below 51 are shown.
                        if (Convert.ToByte(Form1.PcActieWaarde) == 238)
                        {
                        }
                        else
                        {
                            if (Convert.ToInt16(Form1.PcActieWaarde) < 51)
                                SetActTemp(Form1.PcActieWaarde);
                            Val[knop] = Form1.PcActieWaarde;
                        }
                        break;
                }
            }
            catch (TimeoutException ex)
            {
                // A read that times out shows the message and closes the port, which resets the
                // status through sp_Disposed.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n\n", "MaxTool",
                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sp.Close();
            }
            finally
            {
                // Released on every way out, so the next exchange's event is handled.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        /// <summary>
        /// Runs after every sp.Close while the handler is hooked, on the thread that closed the
        /// port. This is where the serial path sets Form1.code back to idle.
        /// </summary>
        private void sp_Disposed(object sender, EventArgs e)
        {
            sp.ReadTimeout = 2000;
            StatusDefault();
        }

        /// <summary>
        /// The result is false when no reply arrives within timeOut ms. The reply lands in LanInput, at most 32 bytes.
        /// </summary>
        private bool Receive(int timeOut, int t) //state
        {
            // The state carries the socket and the tag t to the callback.
            StateObject state = new StateObject();
            state.workSocket = client;
            state.teller = t;
            allDone.Reset();
            // Begin receiving the data from the remote device.
            client.BeginReceive(LanInput, 0, 32, 0, new AsyncCallback(ReceiveCallback), state);
            // True only if ReceiveCallback saw at least one byte within timeOut ms.
            return allDone.WaitOne(timeOut);
        }
        /// <summary>
        /// Runs when the receive ends. It dumps the buffer to the console and releases Receive only
        /// when data came in.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            // Retrieve the state object and the client socket 
            StateObject state = (StateObject)ar.AsyncState;
            Socket client = state.workSocket;
            
            // Read data from the remote device.
            int bytesRead = 0;
            // An error ends the receive as zero bytes read.
            try { bytesRead = client.EndReceive(ar); } catch { }
            
            // With zero bytes allDone is never set, so Receive runs into its timeout and returns
            // false.
            if (bytesRead > 0)
            {
                Console.WriteLine("");
                Console.Write(state.teller + ": ");
                for (int n = 0; n < 32; n++)
                {
                    // Prints all 32 buffer bytes as three digits each. Adding 1000 and dropping
                    // the leading 1 turns 7 into 007 and 238 into 238.
                    Console.Write(Convert.ToString(LanInput[n] + 1000).Substring(1, 3) + " ");
                }
                Console.Write("   " + "END");
                allDone.Set();
            }
        }

        //***********************Verstuur via Serial Port de code*************
        private void WriteControlByte(byte control, byte highByte, byte lowByte, byte nr, int aantal)
        {
            // Sends the first aantal of the four bytes control, highByte, lowByte and nr as single
            // writes, with 1 ms between them and 2 ms after the last. An aantal above 4 fails on
            // the array.
            byte[] data = new byte[4];
            data[0] = control;
            data[1] = highByte;
            data[2] = lowByte;
            data[3] = nr;
            for (int i = 0; i < aantal; i++)
            {
                sp.Write(data, i, 1);
                Thread.Sleep(1);
            }
            Thread.Sleep(2);
        }

        /// <summary>
        /// Writes one character, encoded by the port's Encoding.
        /// </summary>
        private void WriteOneChar(char c)
        {
            char[] data = new char[1];
            data[0] = c;
            sp.Write(data, 0, 1);
        }

        /// <summary>
        /// Writes one raw byte.
        /// </summary>
        private void WriteOneByte(byte c)
        {
            byte[] data = new byte[1];
            data[0] = c;
            sp.Write(data, 0, 1);
        }

        /// <summary>
        /// Adds nr into the running Crc modulo 256. For example, 200 + 100 gives 300, then 44. One
        /// subtraction is enough while Crc starts in 0 to 255, because the sum is then at most 510.
        /// </summary>
        private void AddCrc(byte nr)
        {
            try
            {
                Crc += nr;
                if (Crc > 255) Crc -= 256;
            }
            catch (OverflowException e)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + e.Message);
            }
            // Serial forms pause for SettingsVars[0].Delay milliseconds after each byte added.
            if (Port) System.Threading.Thread.Sleep(Form1.SettingsVars[0].Delay);
        }

        /// <summary>
        /// Back to idle. This unlocks b_Click, the slider handlers and the temperature poll.
        /// </summary>
        private void StatusDefault()
        {
            Form1.code = "";
        }
    }
}
