/*
 * Lets the user view, edit or scan the 8-byte hex IDs of a room's temperature sensor and LED, plus
 * a channel for each. ID_Load copies the room's stored IDs into the two-row grid, and btnOK_Click
 * parses them back into Form1's arrays. A scan sends "x0" over the serial port (PortSend) or TCP
 * (Lan, then LanSend). Either path collects 9-byte records until one has Ch 2, then passes them to
 * ScanningResultaat. Form1.code is the shared busy flag: a scan only starts while it is empty, and
 * StatusDefault clears it again. The LAN steps share the static allDone event, resetting it before
 * each asynchronous connect, send or receive.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using System.Deployment;

namespace MaxTool.MaxTemp
{
    public class frmID : Form
    {
        /// <summary>
        /// Shared by ConnectCallback1, SendCallback1 and ReceiveCallback, so only one socket
        /// operation can be awaited at a time; each caller resets it before starting its operation.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);

        /// <summary>
        /// Index of the room into Form1's per-room arrays, read from the form's Tag in ID_Load; the
        /// title shows it one-based.
        /// </summary>
        int Ruimte;
        private SerialPort sp;
        /// <summary>
        /// True when built with the serial-port constructor, false when built with the
        /// parameterless one.
        /// </summary>
        private bool Port;
        Socket client;
        /// <summary>
        /// 16-byte request header for the LAN scan; the parameterless constructor fills it and
        /// LanSend overwrites its first three bytes.
        /// </summary>
        private byte[] LanIntro = new byte[16];
        /// <summary>
        /// Receive buffer for one LAN read of up to 32 bytes; LanSend uses only the first nine as
        /// one ID record.
        /// </summary>
        public byte[] LanInput = new byte[32];

        private Button btnCancel;
        private Button btnOK;
        private DataGridView dgvID;
        private System.Windows.Forms.Timer timer1;
        private Label lblTitel;
        private Button btnScan;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ID1;
        private DataGridViewTextBoxColumn ID2;
        private DataGridViewTextBoxColumn ID3;
        private DataGridViewTextBoxColumn ID4;
        private DataGridViewTextBoxColumn ID5;
        private DataGridViewTextBoxColumn ID6;
        private DataGridViewTextBoxColumn ID7;
        private DataGridViewTextBoxColumn ID8;
        private DataGridViewTextBoxColumn Ch;
        private System.ComponentModel.IContainer components = null;

        public frmID(SerialPort poort)
        {
            sp = poort;
            // COM port named from the configured number, at 9600 baud, 8 data bits, no parity and
            // one stop bit; it stays closed until PortSend opens it.
            sp = new SerialPort("COM" + Form1.SettingsVars[0].Poort, 9600, Parity.None, 8, StopBits.One);
            Port = true;
            // SerialPort.Close disposes the port, so every Close in PortSend ends in sp_Disposed,
            // which clears Form1.code.
            sp.Disposed += new System.EventHandler(this.sp_Disposed);
            // Short timeout for the first byte in PortSend; PortSend raises it to 10000 ms and
            // sp_Disposed sets it back.
            sp.ReadTimeout = 2000;
            
            InitializeComponent();
            MakeForm();
        }

        public frmID()
        {
            Port = false;
            // Every header byte starts at 255, bytes 14 and 15 are then set to 175, and LanSend
            // later sets bytes 0 to 2.
            for (int i = 0; i < LanIntro.Length; i++) LanIntro[i] = 255;
            LanIntro[14] = 175;
            LanIntro[15] = 175;
            InitializeComponent();
            MakeForm();
        }

       /// <summary>
       /// Builds dgvID as 10 columns and 2 rows. Column 0 is a read-only label, columns 1 to 8 each
       /// hold one ID byte, and column 9 is the channel combo. Row 0 is the temperature ID and row
       /// 1 the LED ID. It runs after InitializeComponent, so its Size replaces the designer's
       /// client size.
       /// </summary>
       private void MakeForm()
       {
           this.Size = new Size(393, 208);
           DataGridView dgv = dgvID;

           if (Form1.SettingsVars[0].Taal == 1)
           {
               btnCancel.Text = "Annuleren";
               this.Text = "ID nummers";
           }
           if (Form1.SettingsVars[0].Taal == 2)
           {
               btnCancel.Text = "Annuler";
               this.Text = "Numéro's ID";
           }
           
           // Columns are cleared and rebuilt, so column indexes 0 to 9 used elsewhere are fixed
           // here and not by the designer.
           dgv.Columns.Clear();
           dgv.Columns.Add(new DataGridViewTextBoxColumn());
           for (int i = 0; i < 8; i++)
           {
               dgv.Columns.Add(new DataGridViewTextBoxColumn());
           }
           
           dgv.Columns.Add(new DataGridViewComboBoxColumn());
           if (Form1.SettingsVars[0].Taal == 1) dgv.Columns[9].HeaderText = "Kanaal";
           if (Form1.SettingsVars[0].Taal == 2) dgv.Columns[9].HeaderText = "Channel";

           for (int i = 0; i < 10; i++)
           {
               dgv.Columns[i].Resizable = DataGridViewTriState.False;
               dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
           }
           dgv.Columns[0].ReadOnly = true;
           dgv.Columns[0].Width = 50;

           for (int i = 0; i < 8; i++)
           {
               dgv.Columns[i + 1].Width = 30;
           }
           dgv.Columns[9].Width = 60;

           dgv.Rows.Clear();
           dgv.Rows.Add();
           dgv.Rows.Add();


           dgv.Rows[0].Cells[0].Value = "Temp";
           dgv.Rows[0].Cells[0].Style.BackColor = Color.Khaki;
           dgv.Rows[1].Cells[0].Value = "Led";
           dgv.Rows[1].Cells[0].Style.BackColor = Color.Khaki;

           for (int i = 0; i < 2; i++)
           {
               dgv.Rows[i].Resizable = DataGridViewTriState.False;
           }

           for (int i = 0; i < 8; i++)
           {
               DataGridViewTextBoxColumn dataCell = (DataGridViewTextBoxColumn)dgv.Columns[i + 1];
               // Two characters are enough for one byte in hex, up to FF.
               dataCell.MaxInputLength = 2;
           }

           // Only two items exist, so the combo maps a stored Ch of 0 to "1" and 1 to "2";
           // SaveChannel and VuldgvVanuitSearch rely on this order.
           DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgv.Columns[9];
           column.Items.Clear();
           column.Items.Add("1");
           column.Items.Add("2");
       }

        private void ID_Load(object sender, EventArgs e)
        {
            dgvID.AllowUserToAddRows = false;
            // Tag must hold the room index before the form loads; Convert.ToInt16 of a null Tag
            // gives 0, the first room.
            Ruimte = Convert.ToInt16(this.Tag);

            if (Form1.SettingsVars[0].Taal == 1)
            {
                lblTitel.Text = "ID's voor ruimte: " + (Ruimte + 1) + ". " + Form1.TempOmsVars[Ruimte].Name;
            }
            else
            {
                lblTitel.Text = "ID's pour pièce: " + (Ruimte + 1) + ". " + Form1.TempOmsVars[Ruimte].Name;
            }

            // ToString("X") drops leading zeros, so a byte of 5 shows as "5" and 0x28 as "28";
            // btnOK_Click parses either form back.
            dgvID.Rows[0].Cells[1].Value = Form1.TempIDVars[Ruimte].ID1.ToString("X");
            dgvID.Rows[0].Cells[2].Value = Form1.TempIDVars[Ruimte].ID2.ToString("X");
            dgvID.Rows[0].Cells[3].Value = Form1.TempIDVars[Ruimte].ID3.ToString("X");
            dgvID.Rows[0].Cells[4].Value = Form1.TempIDVars[Ruimte].ID4.ToString("X");
            dgvID.Rows[0].Cells[5].Value = Form1.TempIDVars[Ruimte].ID5.ToString("X");
            dgvID.Rows[0].Cells[6].Value = Form1.TempIDVars[Ruimte].ID6.ToString("X");
            dgvID.Rows[0].Cells[7].Value = Form1.TempIDVars[Ruimte].ID7.ToString("X");
            dgvID.Rows[0].Cells[8].Value = Form1.TempIDVars[Ruimte].ID8.ToString("X");
            
            dgvID.Rows[1].Cells[1].Value = Form1.TempLedIDVars[Ruimte].ID1.ToString("X");
            dgvID.Rows[1].Cells[2].Value = Form1.TempLedIDVars[Ruimte].ID2.ToString("X");
            dgvID.Rows[1].Cells[3].Value = Form1.TempLedIDVars[Ruimte].ID3.ToString("X");
            dgvID.Rows[1].Cells[4].Value = Form1.TempLedIDVars[Ruimte].ID4.ToString("X");
            dgvID.Rows[1].Cells[5].Value = Form1.TempLedIDVars[Ruimte].ID5.ToString("X");
            dgvID.Rows[1].Cells[6].Value = Form1.TempLedIDVars[Ruimte].ID6.ToString("X");
            dgvID.Rows[1].Cells[7].Value = Form1.TempLedIDVars[Ruimte].ID7.ToString("X");
            dgvID.Rows[1].Cells[8].Value = Form1.TempLedIDVars[Ruimte].ID8.ToString("X");
            
            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvID.Columns[9];
            // Only Ch 0 or 1 selects a combo item; any other stored value leaves the cell empty,
            // and SaveChannel then keeps the stored value.
            if (Form1.TempIDVars[Ruimte].Ch == 0 || Form1.TempIDVars[Ruimte].Ch == 1)
                dgvID.Rows[0].Cells[9].Value = column.Items[Convert.ToInt16(Form1.TempIDVars[Ruimte].Ch)];
            if (Form1.TempLedIDVars[Ruimte].Ch == 0 || Form1.TempLedIDVars[Ruimte].Ch == 1)
                dgvID.Rows[1].Cells[9].Value = column.Items[Convert.ToInt16(Form1.TempLedIDVars[Ruimte].Ch)];

            // Scanning is offered only while the stored first temperature byte is FF.
            if (Form1.TempIDVars[Ruimte].ID1 == 0xff) btnScan.Enabled = true;
            else btnScan.Enabled = false;
        }
        
       private void btnOK_Click(object sender, EventArgs e)
        {
            // getal records which row is being parsed, so the message names the temperature or the
            // LED row. Non-hex text throws FormatException; an empty cell or a value above FF
            // reaches the second handler. Either keeps the dialog open.
            int getal = 0;
            try
            {
                getal = 0;
                // Bytes are stored as each one parses, so a failure at the LED row leaves the new
                // temperature bytes already written to Form1.TempIDVars.
                Form1.TempIDVars[Ruimte].ID1 = Convert.ToByte(dgvID.Rows[0].Cells[1].Value.ToString(),16);
                Form1.TempIDVars[Ruimte].ID2 = Convert.ToByte(dgvID.Rows[0].Cells[2].Value.ToString(), 16);
                Form1.TempIDVars[Ruimte].ID3 = Convert.ToByte(dgvID.Rows[0].Cells[3].Value.ToString(), 16);
                Form1.TempIDVars[Ruimte].ID4 = Convert.ToByte(dgvID.Rows[0].Cells[4].Value.ToString(), 16);
                Form1.TempIDVars[Ruimte].ID5 = Convert.ToByte(dgvID.Rows[0].Cells[5].Value.ToString(), 16);
                Form1.TempIDVars[Ruimte].ID6 = Convert.ToByte(dgvID.Rows[0].Cells[6].Value.ToString(), 16);
                Form1.TempIDVars[Ruimte].ID7 = Convert.ToByte(dgvID.Rows[0].Cells[7].Value.ToString(), 16);
                Form1.TempIDVars[Ruimte].ID8 = Convert.ToByte(dgvID.Rows[0].Cells[8].Value.ToString(), 16);
               
                getal = 1;
                Form1.TempLedIDVars[Ruimte].ID1 = Convert.ToByte(dgvID.Rows[1].Cells[1].Value.ToString(), 16);
                Form1.TempLedIDVars[Ruimte].ID2 = Convert.ToByte(dgvID.Rows[1].Cells[2].Value.ToString(), 16);
                Form1.TempLedIDVars[Ruimte].ID3 = Convert.ToByte(dgvID.Rows[1].Cells[3].Value.ToString(), 16);
                Form1.TempLedIDVars[Ruimte].ID4 = Convert.ToByte(dgvID.Rows[1].Cells[4].Value.ToString(), 16);
                Form1.TempLedIDVars[Ruimte].ID5 = Convert.ToByte(dgvID.Rows[1].Cells[5].Value.ToString(), 16);
                Form1.TempLedIDVars[Ruimte].ID6 = Convert.ToByte(dgvID.Rows[1].Cells[6].Value.ToString(), 16);
                Form1.TempLedIDVars[Ruimte].ID7 = Convert.ToByte(dgvID.Rows[1].Cells[7].Value.ToString(), 16);
                Form1.TempLedIDVars[Ruimte].ID8 = Convert.ToByte(dgvID.Rows[1].Cells[8].Value.ToString(), 16);
               
                // Reached only after all 16 cells parse; the channels are saved before the form
                // closes.
                SaveChannel();
                Close();
            }

            catch (FormatException)
            {
                if (Form1.SettingsVars[0].Taal == 1 && getal == 0) MessageBox.Show("ID nummer van Temperatuur niet correct !", "ID nummer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Form1.SettingsVars[0].Taal == 1 && getal == 1) MessageBox.Show("ID nummer van Led niet correct !", "ID nummer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Form1.SettingsVars[0].Taal == 2 && getal == 0) MessageBox.Show("Numéro ID du Température pas correct !", "Numéro ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Form1.SettingsVars[0].Taal == 2 && getal == 1) MessageBox.Show("Numéro ID du Led pas correct !", "Numéro ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }

            catch (Exception)
            {
                if (Form1.SettingsVars[0].Taal == 1 && getal == 0) MessageBox.Show("ID nummer van Temperatuur niet correct !", "ID nummer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Form1.SettingsVars[0].Taal == 1 && getal == 1) MessageBox.Show("ID nummer van Led niet correct !", "ID nummer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Form1.SettingsVars[0].Taal == 2 && getal == 0) MessageBox.Show("Numéro ID du Température pas correct !", "Numéro ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (Form1.SettingsVars[0].Taal == 2 && getal == 1) MessageBox.Show("Numéro ID du Led pas correct !", "Numéro ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }

        }
       
       /// <summary>
       /// Stores each row's channel as the position of its selected item, so "1" becomes 0 and "2"
       /// becomes 1. An empty cell leaves the stored channel unchanged.
       /// </summary>
       private void SaveChannel()
        {
            DataGridViewComboBoxColumn kolom = (DataGridViewComboBoxColumn)dgvID.Columns[9];
            if(dgvID.Rows[0].Cells[9].Value!=null)
                Form1.TempIDVars[Ruimte].Ch = Convert.ToByte(kolom.Items.IndexOf(dgvID.Rows[0].Cells[9].Value));
            if (dgvID.Rows[1].Cells[9].Value != null)
                Form1.TempLedIDVars[Ruimte].Ch = Convert.ToByte(kolom.Items.IndexOf(dgvID.Rows[1].Cells[9].Value));
        }
       
       private void btnScan_Click(object sender, EventArgs e)
       {
           // A non-empty Form1.code means another exchange is running, so the click is ignored.
           if (Form1.code != "") return;
           Form1.code = "x0";
            
           // Com 0 selects the serial port; any other value selects TCP.
           if (Form1.SettingsVars[0].Com == 0)
           {
               PortSend("x0");
           }
           else
           {
               Lan("x0");
           }
       }
       
       /// <summary>
       /// Connects, then waits at most 2000 ms for ConnectCallback1. It continues even if the
       /// connect has not finished, and LanSendIntro decides from client.Connected whether to send.
       /// </summary>
       private void Lan(string codes)
       {
           client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
           allDone.Reset();
           client.BeginConnect(Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort, new AsyncCallback(ConnectCallback1), client);
           allDone.WaitOne(2000);
           Form1.code = codes;
           LanSend();
       }
       
       /// <summary>
       /// A failed connect is swallowed, leaving the socket unconnected. The event is still set, so
       /// Lan stops waiting at once.
       /// </summary>
       private void ConnectCallback1(IAsyncResult ar)
       {
           Socket s = (Socket)ar.AsyncState;
           try
           {
               s.EndConnect(ar);
           }
           catch
           {
           }
           allDone.Set();
       }
       
       /// <summary>
       /// Sends the 16-byte header, then reads records with up to 5000 ms allowed for each. The
       /// loop stops after the record whose Ch is 2, which is kept in the list, or on a timeout.
       /// The break skips the loop test, so a timeout on the first read never indexes the empty
       /// list.
       /// </summary>
       private void LanSend()
       {
           List<TempIDVar> ids = new List<TempIDVar>();
           int aantal=0;

           // Bytes 1 and 2 carry the characters 'x' and '0', the same command that PortSend writes
           // as text.
           LanIntro[0] = 0xED;
           LanIntro[1] = Convert.ToByte('x');
           LanIntro[2] = Convert.ToByte('0');
           if (!LanSendIntro(LanIntro, 16)) { StatusDefault(); return; }
		   
           do
           {
               if(Receive(5000))
               {
                   TempIDVar Tempid = new TempIDVar
                   {
                       ID1 = LanInput[0],
                       ID2 = LanInput[1],
                       ID3 = LanInput[2],
                       ID4 = LanInput[3],
                       ID5 = LanInput[4],
                       ID6 = LanInput[5],
                       ID7 = LanInput[6],
                       ID8 = LanInput[7],
                       Ch = LanInput[8],
                   };
                   
                   ids.Add(Tempid);
                   aantal++;
               }
               else break;
           } while (ids[aantal - 1].Ch != 2);
           
           // Form1.code is cleared before the result dialogs appear, so a new scan is possible as
           // soon as they close.
           StatusDefault();
           ScanningResultaat(ids);
       }
       
       /// <summary>
       /// Blocks without a timeout until SendCallback1 signals. When unconnected it shows an error
       /// and returns false, and LanSend then clears Form1.code.
       /// </summary>
       private bool LanSendIntro(byte[] LanIntro, int aantal)
       {
           if (client.Connected)
           {
               allDone.Reset();
               client.BeginSend(LanIntro, 0, aantal, SocketFlags.None, new AsyncCallback(SendCallback1), client);
               allDone.WaitOne();
               return true;
           }
           else
           {
               if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK, MessageBoxIcon.Error);
               if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Pas de connection!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Error);
               return false;
           }
       }
       
       private void SendCallback1(IAsyncResult ar)
       {
           allDone.Set();
       }
       
       /// <summary>
       /// Serial scan. It opens the port, waits up to 2000 ms for any byte from the device, and
       /// only then writes "x0". With a 10000 ms timeout it expects an 'x', then reads 9-byte
       /// records until one has Ch 2. An open failure clears Form1.code directly; the other exits
       /// close the port, and sp_Disposed clears it.
       /// </summary>
       public void PortSend(string codes)
       {
           Form1.code = codes;

           try
           {
               sp.Open();
           }
           catch (System.IO.IOException io)
           {
               MessageBox.Show(io.Message);
               Form1.code = "";
               return;
           }
           catch (UnauthorizedAccessException uae)
           {
               MessageBox.Show(uae.Message);
               sp.Close();
               Form1.code = "";
               return;
           }

           // Old input is discarded so the byte read next is a fresh one from the device and not
           // left over from earlier traffic.
           sp.DiscardInBuffer();
           int aa;
           try
           {
               aa = sp.ReadByte();
               sp.Write("x0");
           }
           catch (TimeoutException)
           {
               Form1.code = "";
               sp.Close();
               return;
           }

           sp.ReadTimeout = 10000;
           List<TempIDVar> ids = new List<TempIDVar>();
           int aantal = 0;
           try
           {
               // Any first reply byte other than 'x' ends the scan without reading records.
               if (!(sp.ReadByte() == 'x'))
               {
                   sp.Close();
                   return;
               }

               do
               {
                   TempIDVar Tempid = new TempIDVar
                   {
                       ID1 = Convert.ToByte(sp.ReadByte()),
                       ID2 = Convert.ToByte(sp.ReadByte()),
                       ID3 = Convert.ToByte(sp.ReadByte()),
                       ID4 = Convert.ToByte(sp.ReadByte()),
                       ID5 = Convert.ToByte(sp.ReadByte()),
                       ID6 = Convert.ToByte(sp.ReadByte()),
                       ID7 = Convert.ToByte(sp.ReadByte()),
                       ID8 = Convert.ToByte(sp.ReadByte()),
                       Ch = Convert.ToByte(sp.ReadByte()),
                   };
                   ids.Add(Tempid);
                   aantal++;
                   // Each 150 ms pause lets the next record arrive; ReadByte still waits up to
                   // 10000 ms per byte.
                   Thread.Sleep(150);
               } while (ids[aantal - 1].Ch != 2);

               sp.Close();
               ScanningResultaat(ids);
           }
           catch (TimeoutException ex)
           {
               MessageBox.Show(ex.Message+"\n\n", "MaxTool", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
               sp.Close();
           }
       }

       /// <summary>
       /// Runs on every Close of the port, restoring the first-byte timeout PortSend raised and
       /// clearing the busy flag.
       /// </summary>
       private void sp_Disposed(object sender, EventArgs e)
       {
           sp.ReadTimeout = 2000;
           StatusDefault();
       }

       /// <summary>
       /// Shows every record received in dataGridView1. Candidates are records whose first byte is
       /// 0x28 for the temperature row, and 0x12 or 0x3a for the LED row. Any candidate whose first
       /// four bytes match an ID already stored in one of the 24 rooms is dropped. A row is filled
       /// only when exactly one candidate remains; none or several shows an error.
       /// </summary>
       private void ScanningResultaat(List<TempIDVar> ids)
       {
           List<TempIDVar> idsRuimtetemp= new List<TempIDVar>();
           List<TempIDVar> idsRuimteled = new List<TempIDVar>();
           idsRuimtetemp= ids.FindAll(delegate(TempIDVar aa) { return aa.ID1 == 0x28; });
           idsRuimteled = ids.FindAll(delegate(TempIDVar aa) { return aa.ID1 == 0x12 || aa.ID1 == 0x3a; });

           dataGridView1.Rows.Clear();
           for (int i = 0; i < ids.Count; i++)
           {
               // Each record is inserted at the top, so the grid lists the last record received
               // first, including the closing record with Ch 2.
               dataGridView1.Rows.Insert(0, 1);
               dataGridView1.Rows[0].Cells[0].Value = string.Format("{0:X}", ids[i].ID1);
               dataGridView1.Rows[0].Cells[1].Value = string.Format("{0:X}", ids[i].ID2);
               dataGridView1.Rows[0].Cells[2].Value = string.Format("{0:X}", ids[i].ID3);
               dataGridView1.Rows[0].Cells[3].Value = string.Format("{0:X}", ids[i].ID4);
               dataGridView1.Rows[0].Cells[4].Value = string.Format("{0:X}", ids[i].ID5);
               dataGridView1.Rows[0].Cells[5].Value = string.Format("{0:X}", ids[i].ID6);
               dataGridView1.Rows[0].Cells[6].Value = string.Format("{0:X}", ids[i].ID7);
               dataGridView1.Rows[0].Cells[7].Value = string.Format("{0:X}", ids[i].ID8);
               dataGridView1.Rows[0].Cells[8].Value = string.Format("{0:X}", ids[i].Ch);
           }
           
           for (int i = 0; i < ids.Count; i++) //Techniek Temp
           {
               for (int j = 0; j < 24; j++)
               {
                   // Only the first four bytes are compared, so a record differing only in bytes 5
                   // to 8 from a stored ID still counts as already in use.
                   if (Form1.TempIDVars[j].ID1 == ids[i].ID1 && Form1.TempIDVars[j].ID2 == ids[i].ID2 &&
                       Form1.TempIDVars[j].ID3 == ids[i].ID3 && Form1.TempIDVars[j].ID4 == ids[i].ID4)
                       idsRuimtetemp.Remove(ids[i]);
               }
           }
           for (int i = 0; i < ids.Count; i++) //Techniek Led
           {
               for (int j = 0; j < 24; j++)
               {
                   if (Form1.TempLedIDVars[j].ID1 == ids[i].ID1 && Form1.TempLedIDVars[j].ID2 == ids[i].ID2 &&
                       Form1.TempLedIDVars[j].ID3 == ids[i].ID3 && Form1.TempLedIDVars[j].ID4 == ids[i].ID4)
                       idsRuimteled.Remove(ids[i]);
               }
           }

           // Writes the remaining candidate counts to the console.
           Console.WriteLine(idsRuimtetemp.Count + "  " + idsRuimteled.Count);

           if (idsRuimtetemp.Count > 1)
           {
               if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Te veel Temp ID's gevonden !", "ID's zoeken", MessageBoxButtons.OK, MessageBoxIcon.Error);
               if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Plus que 2 Temp ID's trouvés !", "Chercher ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else if (idsRuimtetemp.Count == 0)
           {
               if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Geen nieuwe Temp ID's gevonden !", "ID's zoeken", MessageBoxButtons.OK, MessageBoxIcon.Error);
               if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Pas de Temp ID's trouvés !", "Chercher ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else
           {
               VuldgvVanuitSearch(0, idsRuimtetemp[0]);
           }

           if (idsRuimteled.Count > 1)
           {
               if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Te veel Led ID's gevonden !", "ID's zoeken", MessageBoxButtons.OK, MessageBoxIcon.Error);
               if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Plus que 2 Led ID's trouvés !", "Chercher ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else if (idsRuimteled.Count == 0)
           {
               if (Form1.SettingsVars[0].Taal == 1) MessageBox.Show("Geen nieuwe Led ID's gevonden !", "ID's zoeken", MessageBoxButtons.OK, MessageBoxIcon.Error);
               if (Form1.SettingsVars[0].Taal == 2) MessageBox.Show("Pas de Led ID's trouvés !", "Chercher ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else
           {
               VuldgvVanuitSearch(1, idsRuimteled[0]);
           }

       }

       /// <summary>
       /// Writes one scanned record into the given dgvID row as hex text. Ch indexes the two combo
       /// items, so it must be 0 or 1 here.
       /// </summary>
       private void VuldgvVanuitSearch(int row, TempIDVar x)
       {
           dgvID.Rows[row].Cells[1].Value = x.ID1.ToString("X");
           dgvID.Rows[row].Cells[2].Value = x.ID2.ToString("X");
           dgvID.Rows[row].Cells[3].Value = x.ID3.ToString("X");
           dgvID.Rows[row].Cells[4].Value = x.ID4.ToString("X");
           dgvID.Rows[row].Cells[5].Value = x.ID5.ToString("X");
           dgvID.Rows[row].Cells[6].Value = x.ID6.ToString("X");
           dgvID.Rows[row].Cells[7].Value = x.ID7.ToString("X");
           dgvID.Rows[row].Cells[8].Value = x.ID8.ToString("X");
           DataGridViewComboBoxCell dataCellCH = (DataGridViewComboBoxCell)dgvID.Rows[row].Cells[9];
           dgvID.Rows[row].Cells[9].Value = dataCellCH.Items[x.Ch];
       }
       
       /// <summary>
       /// Starts one read of up to 32 bytes into LanInput. It returns true only if ReceiveCallback
       /// saw data before the timeout.
       /// </summary>
       public bool Receive(int timeOut)
       {
           allDone.Reset();
           client.BeginReceive(LanInput, 0, 32, SocketFlags.None, new AsyncCallback(ReceiveCallback), client);
           // Waits up to timeOut milliseconds for ReceiveCallback to set the event.
           return allDone.WaitOne(timeOut);
       }
       
       private void ReceiveCallback(IAsyncResult ar)
       {
           Socket s = (Socket)ar.AsyncState;
           int packlength = 0;
           // A failed or closed receive leaves packlength at 0, so the event stays unset and
           // Receive returns false after its timeout.
           try { packlength = s.EndReceive(ar); } catch { }
           if (packlength > 0)
           {
               Console.WriteLine("");
               for (int a = 0; a < 32; a++)
               {
                   // Each byte is printed as three decimal digits: 7 plus 1000 gives "1007", and
                   // characters 1 to 3 give "007".
                   Console.Write(Convert.ToString(LanInput[a]+1000).Substring(1,3) + " ");
               }
               Console.Write("   END");
               allDone.Set();
           }

       }
       
       /// <summary>
       /// Writes the first aantal bytes of control, highByte, lowByte, nr to the serial port one at
       /// a time, with 1 ms between them and 2 ms after. For example, aantal 2 sends control then
       /// highByte; a value above 4 runs past the array.
       /// </summary>
       public void WriteControlByte(Byte control, Byte highByte, Byte lowByte, Byte nr, int aantal)
       {
           Byte[] TestArr = new Byte[4];
           TestArr[0] = control;
           TestArr[1] = highByte;
           TestArr[2] = lowByte;
           TestArr[3] = nr;
           for (int o = 0; o < aantal; o++)
           {
                sp.Write(TestArr, o, 1);
                System.Threading.Thread.Sleep(1);
           }
           System.Threading.Thread.Sleep(2);
       }

       public void WriteOneChar(Char c)
       {
           Char[] TestArr = new Char[1];
           TestArr[0] = c;
           sp.Write(TestArr, 0, 1);
       }
       
       public void WriteOneByte(Byte c)
       {
           Byte[] TestArr = new Byte[1];
           TestArr[0] = c;
           sp.Write(TestArr, 0, 1);
       }
       
       /// <summary>
       /// Clearing Form1.code lets btnScan_Click start another exchange.
       /// </summary>
       public static void StatusDefault()
       {
           Form1.code = "";
       }
       
       private void frmID_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In serial mode the Disposed handler is detached on closing, so a later Close of the
            // port no longer calls back into this form.
            if (Form1.SettingsVars[0].Com == 0)
            {
                sp.Disposed -= new System.EventHandler(this.sp_Disposed);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. dataGridView1 sits at x 391, past the 393-pixel width MakeForm sets, so
        /// the scan results are off the visible area unless the form is widened.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.dgvID = new DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitel = new Label();
            this.btnScan = new Button();
            this.dataGridView1 = new DataGridView();
            this.ID1 = new DataGridViewTextBoxColumn();
            this.ID2 = new DataGridViewTextBoxColumn();
            this.ID3 = new DataGridViewTextBoxColumn();
            this.ID4 = new DataGridViewTextBoxColumn();
            this.ID5 = new DataGridViewTextBoxColumn();
            this.ID6 = new DataGridViewTextBoxColumn();
            this.ID7 = new DataGridViewTextBoxColumn();
            this.ID8 = new DataGridViewTextBoxColumn();
            this.Ch = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(285, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(81, 21);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(198, 144);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(81, 21);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvID
            // 
            this.dgvID.AllowUserToDeleteRows = false;
            this.dgvID.BackgroundColor = Color.WhiteSmoke;
            this.dgvID.BorderStyle = BorderStyle.Fixed3D;
            this.dgvID.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvID.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvID.Location = new Point(12, 42);
            this.dgvID.MultiSelect = false;
            this.dgvID.Name = "dgvID";
            this.dgvID.RowHeadersVisible = false;
            this.dgvID.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvID.Size = new Size(354, 68);
            this.dgvID.TabIndex = 64;
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = Color.PowderBlue;
            this.lblTitel.BorderStyle = BorderStyle.Fixed3D;
            this.lblTitel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new Point(12, 9);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new Size(354, 20);
            this.lblTitel.TabIndex = 65;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnScan
            // 
            this.btnScan.Location = new Point(13, 117);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(75, 23);
            this.btnScan.TabIndex = 66;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ID1,
            this.ID2,
            this.ID3,
            this.ID4,
            this.ID5,
            this.ID6,
            this.ID7,
            this.ID8,
            this.Ch});
            this.dataGridView1.Location = new Point(391, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(308, 148);
            this.dataGridView1.TabIndex = 68;
            // 
            // ID1
            // 
            this.ID1.HeaderText = "ID1";
            this.ID1.Name = "ID1";
            this.ID1.ReadOnly = true;
            this.ID1.Width = 32;
            // 
            // ID2
            // 
            this.ID2.HeaderText = "ID2";
            this.ID2.Name = "ID2";
            this.ID2.ReadOnly = true;
            this.ID2.Width = 32;
            // 
            // ID3
            // 
            this.ID3.HeaderText = "ID3";
            this.ID3.Name = "ID3";
            this.ID3.ReadOnly = true;
            this.ID3.Width = 32;
            // 
            // ID4
            // 
            this.ID4.HeaderText = "ID4";
            this.ID4.Name = "ID4";
            this.ID4.ReadOnly = true;
            this.ID4.Width = 32;
            // 
            // ID5
            // 
            this.ID5.HeaderText = "ID5";
            this.ID5.Name = "ID5";
            this.ID5.ReadOnly = true;
            this.ID5.Width = 32;
            // 
            // ID6
            // 
            this.ID6.HeaderText = "ID6";
            this.ID6.Name = "ID6";
            this.ID6.ReadOnly = true;
            this.ID6.Width = 32;
            // 
            // ID7
            // 
            this.ID7.HeaderText = "ID7";
            this.ID7.Name = "ID7";
            this.ID7.ReadOnly = true;
            this.ID7.Width = 32;
            // 
            // ID8
            // 
            this.ID8.HeaderText = "ID8";
            this.ID8.Name = "ID8";
            this.ID8.ReadOnly = true;
            this.ID8.Width = 32;
            // 
            // Ch
            // 
            this.Ch.HeaderText = "Ch";
            this.Ch.Name = "Ch";
            this.Ch.ReadOnly = true;
            this.Ch.Width = 32;
            // 
            // frmID
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(377, 172);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.dgvID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmID";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmID";
            this.Load += new System.EventHandler(this.ID_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmID_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
