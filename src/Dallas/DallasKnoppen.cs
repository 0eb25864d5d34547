/*
 * Provides the screen for editing a table of 256 button records held in Form1.DallasButtonVars,
 * and moves that table to and from a connected unit over a serial port or a TCP socket. Each
 * record has an ID, a name and two sets of address, output and action fields; the static functie
 * picks which set the grid and editor show. Form1.code holds the running command ('d4' read, 'D4'
 * write, 'd5' or 'ButtonScanID' scan, 'd6' stop), and read, write and scan start return early
 * while it is non-empty; StatusDefault clears it. On serial, the click methods only open the port
 * and send the command, and the data moves in sp_DataReceived on the port's thread. On LAN, Lan
 * connects a new socket and then either defers the bulk transfer to tim_Tick or starts the
 * ReceiveCallback2 scan loop, with the static allDone event turning socket callbacks into blocking
 * waits.
 */
using System;
using System.Xml.Linq;
using System.IO;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using MaxTool.Classes;

namespace MaxTool.Dallas
{
    /// <summary>
    /// Which constructor is used fixes the transport: the SerialPort one wires sp and its events,
    /// and the parameterless one prepares the LAN buffers and the tim timer instead.
    /// </summary>
    public class DallasKnoppen : UserControl
    {
    #region Declaraties scherm

        private ToolStrip tsStrip;
        public ToolStripButton ReadMax;
        /// <summary>
        /// Starts disabled on Load unless a project is loaded or Form1.VerstuurDallasKnoppen is
        /// set; reading, choosing an action or a successful Load path enables it and sets that
        /// flag.
        /// </summary>
        public ToolStripButton WriteMax;
        /// <summary>
        /// Editor panel for one record. While it is visible the grid is shrunk from 420 to 190
        /// pixels, and every path that hides it restores 420.
        /// </summary>
        private Panel panDetail;
        private ToolStrip tsEdit;
        private ToolStripButton ExitTSButton;
        private Label lblActie;
        private Label lblOmschrijving;
        private Label lblGroep;
        private Label lblTitel;
        public ToolStripButton ts1steFunctie;
        public ToolStripButton ts2deFunctie;
        private Label lblKnopX;
        private Label lblNaam;
        private Label lblKnop;
        private Label lblNaamX;
        /// <summary>
        /// Shown only during a delete, for the 100 ticks that tmrWis counts.
        /// </summary>
        private Panel panWissen;
        private Label lblStatus1;
        private ProgressBar pgbWissen;
        private System.Windows.Forms.Timer tmrWis;
        private Label lblStatus2;
        private ToolStripButton tsBtnScanStart;
        private ToolStripButton tsBtnScanStop;
        private ToolStripButton tsBtnWis;
        /// <summary>
        /// Row index equals the index into Form1.DallasButtonVars; sorting is switched off in
        /// MakeForm so the two stay aligned.
        /// </summary>
        public DataGridView dgvOverzicht;
        public ToolStrip tsStrip2;
        /// <summary>
        /// Drives the LAN bulk transfer; it is hooked only in the parameterless constructor and
        /// fires once, ten milliseconds after Lan enables it.
        /// </summary>
        private System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
        private ListBox lbActie;
        private ListBox lbOmschrijving;
        private ListBox lbGroep;
        /// <summary>
        /// Focus target for the read and write buttons; Load sends it behind the other controls.
        /// </summary>
        private Button button1;

    #endregion

    #region Global declaraties

        /// <summary>
        /// Assigned only by the serial constructor.
        /// </summary>
        private SerialPort sp;                          // comm port
        /// <summary>
        /// Re-entry guard for sp_DataReceived, swapped between 0 and 1 with Interlocked.Exchange.
        /// </summary>
        private int busy;
        /// <summary>
        /// Sixteen-byte header sent before each LAN command. Methods overwrite only its leading
        /// bytes, so the remaining bytes keep the constructor values or what an earlier command
        /// wrote.
        /// </summary>
        private byte[] LanIntro = new byte[0x10];        // Max200-LAN startbyte
        /// <summary>
        /// Sixty-four-byte record sent for each slot during a LAN upload; LanSend rewrites all 64
        /// bytes before every send.
        /// </summary>
        private byte[] LanOutput = new byte[0x40];       // Max200-LAN data

        /// <summary>
        /// Receive buffer shared by Receive (bulk transfer) and the ReceiveCallback2 scan loop;
        /// each new receive overwrites it from byte 0.
        /// </summary>
        public  byte[] LanInput = new byte[0x20];       // Max200-LAN resultaat
        /// <summary>
        /// Static, so every instance shares it. It is reset before each connect, send and receive
        /// and waited on after, which turns the socket callbacks into blocking calls; only one such
        /// wait can be in progress at a time.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);
        public delegate void ViaThread(String id);
        private delegate void ViaThreadVoid();
        /// <summary>
        /// 1 selects the Adres1/Uitgang1/Actie1 fields, 2 the Adres2/Uitgang2/Actie2 fields; grid,
        /// editor, Save and the delete column all branch on it.
        /// </summary>
        private static int functie;
        /// <summary>
        /// Output address and number chosen in lbOmschrijving; Save writes them into the record of
        /// row knop.
        /// </summary>
        private int adres;
        private int uitgang;
        /// <summary>
        /// Row of the record open in the editor, set by VulDetail.
        /// </summary>
        private int knop;
        /// <summary>
        /// Counts tmrWis ticks from 0 to 100 while the delete panel is shown.
        /// </summary>
        private int tmrWisTeller;
        /// <summary>
        /// Holds the last byte read from the serial port in sp_DataReceived.
        /// </summary>
        private int message;
        /// <summary>
        /// Scan progress position, cycled from 0 to 50 and back to 0 on each scan packet.
        /// </summary>
        private int BarPosition;
        /// <summary>
        /// Running 8-bit sum of one record's bytes, reset to 0 before each record is built and
        /// compared with the byte the unit returns.
        /// </summary>
        public int Crc;           // voor de CRC van Max200 voor transport
        /// <summary>
        /// True only from the serial constructor; AddCrc sleeps between bytes only when it is set.
        /// </summary>
        private bool Port;        // om te weten of we met Comm of met LAN werken
        /// <summary>
        /// Socket of the current LAN command; Lan replaces it on every command and tim_Tick or
        /// ReceiveCallback2 closes it.
        /// </summary>
        private Socket client;    
    #endregion

    #region 

        // State object module voor client
        private class StateObject
        {
        // Client socket.
        public int teller;
        /// <summary>
        /// ReceiveCallback takes the socket from here; teller carries the record index only to
        /// label its console dump.
        /// </summary>
        public Socket workSocket = null;
        }
    #endregion

        #region Declaraties vormgever
        /// <summary>
        /// Disposes the designer container, which holds tmrWis, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both panDetail and panWissen start hidden, tmrWis ticks every 30 ms,
        /// and VisibleChanged and ParentChanged are routed to one handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DallasKnoppen));
            this.tsStrip = new System.Windows.Forms.ToolStrip();
            this.ReadMax = new System.Windows.Forms.ToolStripButton();
            this.WriteMax = new System.Windows.Forms.ToolStripButton();
            this.panDetail = new System.Windows.Forms.Panel();
            this.lbActie = new System.Windows.Forms.ListBox();
            this.lbOmschrijving = new System.Windows.Forms.ListBox();
            this.lbGroep = new System.Windows.Forms.ListBox();
            this.lblNaamX = new System.Windows.Forms.Label();
            this.lblKnopX = new System.Windows.Forms.Label();
            this.lblNaam = new System.Windows.Forms.Label();
            this.lblKnop = new System.Windows.Forms.Label();
            this.tsEdit = new System.Windows.Forms.ToolStrip();
            this.ExitTSButton = new System.Windows.Forms.ToolStripButton();
            this.lblActie = new System.Windows.Forms.Label();
            this.lblOmschrijving = new System.Windows.Forms.Label();
            this.lblGroep = new System.Windows.Forms.Label();
            this.dgvOverzicht = new System.Windows.Forms.DataGridView();
            this.lblTitel = new System.Windows.Forms.Label();
            this.tsStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsBtnScanStart = new System.Windows.Forms.ToolStripButton();
            this.tsBtnScanStop = new System.Windows.Forms.ToolStripButton();
            this.tsBtnWis = new System.Windows.Forms.ToolStripButton();
            this.ts1steFunctie = new System.Windows.Forms.ToolStripButton();
            this.ts2deFunctie = new System.Windows.Forms.ToolStripButton();
            this.panWissen = new System.Windows.Forms.Panel();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.pgbWissen = new System.Windows.Forms.ProgressBar();
            this.tmrWis = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.tsStrip.SuspendLayout();
            this.panDetail.SuspendLayout();
            this.tsEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).BeginInit();
            this.tsStrip2.SuspendLayout();
            this.panWissen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsStrip
            // 
            this.tsStrip.BackColor = System.Drawing.Color.Transparent;
            this.tsStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadMax,
            this.WriteMax});
            this.tsStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsStrip.Location = new System.Drawing.Point(0, 491);
            this.tsStrip.Name = "tsStrip";
            this.tsStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsStrip.Size = new System.Drawing.Size(680, 25);
            this.tsStrip.TabIndex = 58;
            this.tsStrip.Text = "toolStrip1";
            // 
            // ReadMax
            // 
            this.ReadMax.AutoToolTip = false;
            this.ReadMax.Image = ((System.Drawing.Image)(resources.GetObject("ReadMax.Image")));
            this.ReadMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadMax.Name = "ReadMax";
            this.ReadMax.Size = new System.Drawing.Size(64, 22);
            this.ReadMax.Text = "Inlezen";
            this.ReadMax.Click += new System.EventHandler(this.ReadMax_Click);
            // 
            // WriteMax
            // 
            this.WriteMax.AutoToolTip = false;
            this.WriteMax.BackColor = System.Drawing.Color.Transparent;
            this.WriteMax.Image = ((System.Drawing.Image)(resources.GetObject("WriteMax.Image")));
            this.WriteMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteMax.Name = "WriteMax";
            this.WriteMax.Size = new System.Drawing.Size(77, 22);
            this.WriteMax.Text = "Versturen";
            this.WriteMax.Click += new System.EventHandler(this.WriteMax_Click);
            // 
            // panDetail
            // 
            this.panDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDetail.Controls.Add(this.lbActie);
            this.panDetail.Controls.Add(this.lbOmschrijving);
            this.panDetail.Controls.Add(this.lbGroep);
            this.panDetail.Controls.Add(this.lblNaamX);
            this.panDetail.Controls.Add(this.lblKnopX);
            this.panDetail.Controls.Add(this.lblNaam);
            this.panDetail.Controls.Add(this.lblKnop);
            this.panDetail.Controls.Add(this.tsEdit);
            this.panDetail.Controls.Add(this.lblActie);
            this.panDetail.Controls.Add(this.lblOmschrijving);
            this.panDetail.Controls.Add(this.lblGroep);
            this.panDetail.Location = new System.Drawing.Point(3, 227);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(674, 225);
            this.panDetail.TabIndex = 61;
            this.panDetail.Visible = false;
            // 
            // lbActie
            // 
            this.lbActie.FormattingEnabled = true;
            this.lbActie.Location = new System.Drawing.Point(399, 60);
            this.lbActie.Name = "lbActie";
            this.lbActie.Size = new System.Drawing.Size(173, 160);
            this.lbActie.TabIndex = 46;
            // 
            // lbOmschrijving
            // 
            this.lbOmschrijving.FormattingEnabled = true;
            this.lbOmschrijving.Location = new System.Drawing.Point(208, 60);
            this.lbOmschrijving.Name = "lbOmschrijving";
            this.lbOmschrijving.Size = new System.Drawing.Size(173, 160);
            this.lbOmschrijving.Sorted = true;
            this.lbOmschrijving.TabIndex = 45;
            // 
            // lbGroep
            // 
            this.lbGroep.FormattingEnabled = true;
            this.lbGroep.Location = new System.Drawing.Point(18, 60);
            this.lbGroep.Name = "lbGroep";
            this.lbGroep.Size = new System.Drawing.Size(173, 160);
            this.lbGroep.Sorted = true;
            this.lbGroep.TabIndex = 44;
            // 
            // lblNaamX
            // 
            this.lblNaamX.AutoSize = true;
            this.lblNaamX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNaamX.Location = new System.Drawing.Point(285, 13);
            this.lblNaamX.Name = "lblNaamX";
            this.lblNaamX.Size = new System.Drawing.Size(60, 13);
            this.lblNaamX.TabIndex = 42;
            this.lblNaamX.Text = "lblNaamX";
            // 
            // lblKnopX
            // 
            this.lblKnopX.AutoSize = true;
            this.lblKnopX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKnopX.Location = new System.Drawing.Point(79, 12);
            this.lblKnopX.Name = "lblKnopX";
            this.lblKnopX.Size = new System.Drawing.Size(57, 13);
            this.lblKnopX.TabIndex = 41;
            this.lblKnopX.Text = "lblKnopX";
            // 
            // lblNaam
            // 
            this.lblNaam.AutoSize = true;
            this.lblNaam.Location = new System.Drawing.Point(224, 12);
            this.lblNaam.Name = "lblNaam";
            this.lblNaam.Size = new System.Drawing.Size(48, 13);
            this.lblNaam.TabIndex = 40;
            this.lblNaam.Text = "lblNaam:";
            // 
            // lblKnop
            // 
            this.lblKnop.AutoSize = true;
            this.lblKnop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKnop.Location = new System.Drawing.Point(15, 12);
            this.lblKnop.Name = "lblKnop";
            this.lblKnop.Size = new System.Drawing.Size(45, 13);
            this.lblKnop.TabIndex = 39;
            this.lblKnop.Text = "lblKnop:";
            // 
            // tsEdit
            // 
            this.tsEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.tsEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitTSButton});
            this.tsEdit.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsEdit.Location = new System.Drawing.Point(590, 194);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsEdit.Size = new System.Drawing.Size(71, 25);
            this.tsEdit.TabIndex = 38;
            this.tsEdit.Text = "toolStrip1";
            // 
            // ExitTSButton
            // 
            this.ExitTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitTSButton.Image")));
            this.ExitTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitTSButton.Name = "ExitTSButton";
            this.ExitTSButton.Size = new System.Drawing.Size(69, 20);
            this.ExitTSButton.Text = "Verlaten";
            this.ExitTSButton.Click += new System.EventHandler(this.ExitTSButton_Click);
            // 
            // lblActie
            // 
            this.lblActie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblActie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblActie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActie.Location = new System.Drawing.Point(399, 37);
            this.lblActie.Name = "lblActie";
            this.lblActie.Size = new System.Drawing.Size(173, 20);
            this.lblActie.TabIndex = 5;
            this.lblActie.Text = "Acite";
            this.lblActie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOmschrijving
            // 
            this.lblOmschrijving.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblOmschrijving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOmschrijving.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOmschrijving.Location = new System.Drawing.Point(208, 37);
            this.lblOmschrijving.Name = "lblOmschrijving";
            this.lblOmschrijving.Size = new System.Drawing.Size(173, 20);
            this.lblOmschrijving.TabIndex = 4;
            this.lblOmschrijving.Text = "Omschrijving";
            this.lblOmschrijving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGroep
            // 
            this.lblGroep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblGroep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroep.Location = new System.Drawing.Point(18, 37);
            this.lblGroep.Name = "lblGroep";
            this.lblGroep.Size = new System.Drawing.Size(173, 20);
            this.lblGroep.TabIndex = 3;
            this.lblGroep.Text = "Groep";
            this.lblGroep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvOverzicht
            // 
            this.dgvOverzicht.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOverzicht.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOverzicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOverzicht.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOverzicht.Location = new System.Drawing.Point(3, 33);
            this.dgvOverzicht.Name = "dgvOverzicht";
            this.dgvOverzicht.RowHeadersVisible = false;
            this.dgvOverzicht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOverzicht.Size = new System.Drawing.Size(674, 190);
            this.dgvOverzicht.TabIndex = 62;
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(3, 10);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(674, 20);
            this.lblTitel.TabIndex = 63;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsStrip2
            // 
            this.tsStrip2.BackColor = System.Drawing.Color.Transparent;
            this.tsStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.tsStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnScanStart,
            this.tsBtnScanStop,
            this.tsBtnWis,
            this.ts1steFunctie,
            this.ts2deFunctie});
            this.tsStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsStrip2.Location = new System.Drawing.Point(3, 456);
            this.tsStrip2.Name = "tsStrip2";
            this.tsStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsStrip2.Size = new System.Drawing.Size(473, 25);
            this.tsStrip2.TabIndex = 64;
            this.tsStrip2.Text = "toolStrip1";
            // 
            // tsBtnScanStart
            // 
            this.tsBtnScanStart.AutoToolTip = false;
            this.tsBtnScanStart.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.tsBtnScanStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnScanStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnScanStart.Name = "tsBtnScanStart";
            this.tsBtnScanStart.Size = new System.Drawing.Size(62, 22);
            this.tsBtnScanStart.Text = "Scan start";
            this.tsBtnScanStart.Click += new System.EventHandler(this.tsBtnScanStart_Click);
            // 
            // tsBtnScanStop
            // 
            this.tsBtnScanStop.AutoToolTip = false;
            this.tsBtnScanStop.BackColor = System.Drawing.Color.LightCoral;
            this.tsBtnScanStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnScanStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnScanStop.Name = "tsBtnScanStop";
            this.tsBtnScanStop.Size = new System.Drawing.Size(62, 22);
            this.tsBtnScanStop.Text = "Scan stop";
            this.tsBtnScanStop.Click += new System.EventHandler(this.tsBtnScanStop_Click);
            // 
            // tsBtnWis
            // 
            this.tsBtnWis.AutoToolTip = false;
            this.tsBtnWis.BackColor = System.Drawing.Color.Gainsboro;
            this.tsBtnWis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnWis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnWis.Name = "tsBtnWis";
            this.tsBtnWis.Size = new System.Drawing.Size(172, 22);
            this.tsBtnWis.Text = "Geselecteerde knoppen wissen";
            this.tsBtnWis.Click += new System.EventHandler(this.tsBtnWis_Click);
            // 
            // ts1steFunctie
            // 
            this.ts1steFunctie.AutoToolTip = false;
            this.ts1steFunctie.BackColor = System.Drawing.Color.DodgerBlue;
            this.ts1steFunctie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts1steFunctie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts1steFunctie.Name = "ts1steFunctie";
            this.ts1steFunctie.Size = new System.Drawing.Size(82, 22);
            this.ts1steFunctie.Text = "Eerste functie";
            this.ts1steFunctie.Click += new System.EventHandler(this.ts1steFunctie_Click);
            // 
            // ts2deFunctie
            // 
            this.ts2deFunctie.AutoToolTip = false;
            this.ts2deFunctie.BackColor = System.Drawing.Color.Gainsboro;
            this.ts2deFunctie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts2deFunctie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2deFunctie.Name = "ts2deFunctie";
            this.ts2deFunctie.Size = new System.Drawing.Size(92, 22);
            this.ts2deFunctie.Text = "Tweede functie";
            this.ts2deFunctie.Click += new System.EventHandler(this.ts2deFunctie_Click);
            // 
            // panWissen
            // 
            this.panWissen.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panWissen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panWissen.Controls.Add(this.lblStatus2);
            this.panWissen.Controls.Add(this.lblStatus1);
            this.panWissen.Controls.Add(this.pgbWissen);
            this.panWissen.Location = new System.Drawing.Point(69, 157);
            this.panWissen.Name = "panWissen";
            this.panWissen.Size = new System.Drawing.Size(421, 127);
            this.panWissen.TabIndex = 66;
            this.panWissen.Visible = false;
            // 
            // lblStatus2
            // 
            this.lblStatus2.Location = new System.Drawing.Point(25, 47);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(371, 19);
            this.lblStatus2.TabIndex = 1;
            this.lblStatus2.Text = "lblStatus2";
            this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus1
            // 
            this.lblStatus1.Location = new System.Drawing.Point(25, 19);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(371, 18);
            this.lblStatus1.TabIndex = 1;
            this.lblStatus1.Text = "lblStatus1";
            this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pgbWissen
            // 
            this.pgbWissen.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.pgbWissen.Location = new System.Drawing.Point(25, 85);
            this.pgbWissen.Name = "pgbWissen";
            this.pgbWissen.Size = new System.Drawing.Size(371, 23);
            this.pgbWissen.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pgbWissen.TabIndex = 0;
            this.pgbWissen.UseWaitCursor = true;
            // 
            // tmrWis
            // 
            this.tmrWis.Interval = 30;
            this.tmrWis.Tick += new System.EventHandler(this.tmrWis_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(69, 102);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(55, 23);
            this.button1.TabIndex = 67;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // DallasKnoppen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panWissen);
            this.Controls.Add(this.tsStrip2);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.dgvOverzicht);
            this.Controls.Add(this.tsStrip);
            this.Name = "DallasKnoppen";
            this.Size = new System.Drawing.Size(680, 516);
            this.Load += new System.EventHandler(this.DallasKnoppen_Load);
            this.VisibleChanged += new System.EventHandler(this.DallasKnoppen_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.DallasKnoppen_VisibleChanged);
            this.tsStrip.ResumeLayout(false);
            this.tsStrip.PerformLayout();
            this.panDetail.ResumeLayout(false);
            this.panDetail.PerformLayout();
            this.tsEdit.ResumeLayout(false);
            this.tsEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).EndInit();
            this.tsStrip2.ResumeLayout(false);
            this.tsStrip2.PerformLayout();
            this.panWissen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Created in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

    #region Constructor
        /// <summary>
        /// Serial variant: the port passed in may be shared with other screens, which is why
        /// DallasKnoppen_VisibleChanged later unhooks and closes it.
        /// </summary>
        public DallasKnoppen(SerialPort poort)
        {
            sp = poort;        // overgebrachte comm poort bekend maken
            Port = true;
            
            // Hooked before any layout; the VisibleChanged handler removes and re-adds these so
            // there is at most one subscription at a time.
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.Disposed += new EventHandler(sp_Disposed);
            // Bounds the single handshake ReadByte in the Port* methods; sp_DataReceived raises it
            // to 10000 ms during a transfer and sp_Disposed puts 2000 back.
            sp.ReadTimeout = 2000;
            // Must precede MakeForm, which sets texts and columns on the controls created here.
            InitializeComponent();
            MakeForm();
        }

        /// <summary>
        /// LAN variant: sp stays null, and the socket is created per command in Lan.
        /// </summary>
        public DallasKnoppen()
        {
            // Keeps AddCrc from sleeping, since byte pacing only applies to the serial path.
            Port = false;
            
            int i;

            for( i = 0; i < LanIntro.Length; i++ )      ///Max200-LAN startbyte
                LanIntro[i] = 255;
            // No method writes header indexes 14 or 15 afterwards, so these two values go out with
            // every LAN command.
            LanIntro[14] = 175;
            LanIntro[15] = 175;

            // Only a starting state; LanSend overwrites all 64 bytes before each send.
            for (i = 0; i < LanOutput.Length; i++)      ///Max200-LAN data
                LanOutput[i] = 255;
              
            // Only this constructor hooks tim, because only the LAN path schedules work through
            // it.
            tim.Tick += new EventHandler(tim_Tick);

            InitializeComponent();
            MakeForm();
        }
    #endregion


    #region Form
        /// <summary>
        /// Sets the language texts, hooks the list and grid events, and builds the eight-column
        /// grid with one row per record slot.
        /// </summary>
        private void MakeForm()
        {
            // Only Taal values 1 and 2 change texts; any other value leaves the designer texts in
            // place.
            if (Form1.SettingsVars[0].Taal == 1)     // Nederlands
            {    
                ts1steFunctie.Text = "Eerste functie";
                ts2deFunctie.Text = "Tweede functie";
                lblTitel.Text = "Overzicht digitale knoppen";
                lblGroep.Text = "Groep";
                lblOmschrijving.Text = "Omschrijving";
                lblActie.Text = "Actie";
                ExitTSButton.Text = "Annuleren";
                ReadMax.Text = "Inlezen";
                WriteMax.Text = "Versturen";
                lblKnop.Text = "Drukknop:";
                lblNaam.Text = "Naam:";
                tsBtnWis.Text = "Geselecteerde knop(pen) wissen.";
                lblStatus1.Text = "Wissen van knop(pen) ... ";
                lblStatus2.Text = "Een ogenblik a.u.b.";
            }
            if (Form1.SettingsVars[0].Taal == 2)     // Frans
            {                 
                ts1steFunctie.Text = "Premier fonction";
                ts2deFunctie.Text = "Deuxième fonction";
                lblTitel.Text = "Présentation boutons digital";
                lblGroep.Text = "Groupe";
                lblOmschrijving.Text = "Description";
                lblActie.Text = "Action";
                ExitTSButton.Text = "Annuler";
                ReadMax.Text = "Lecture";
                WriteMax.Text = "Envoyer";
                lblKnop.Text = "Bouton:";
                lblNaam.Text = "Nom:";
                tsBtnWis.Text = "Supprimer les boutons selectionnés";
                lblStatus1.Text = "Supprimer les boutons ... ";
                lblStatus2.Text = "Un moment s.v.p.";
            }

            // Hooked once here; VulDetail briefly unhooks the lbActie handler so its own selection
            // does not save.
            lbGroep.SelectedIndexChanged += new EventHandler(lbGroep_SelectedIndexChanged);
            lbOmschrijving.SelectedIndexChanged += new EventHandler(lbOmschrijving_SelectedIndexChanged);
            lbActie.SelectedIndexChanged += new EventHandler(lbActie_SelectedIndexChanged);
            
            // CellClick handles the edit and delete buttons; CellEndEdit stores a typed name.
            dgvOverzicht.CellClick += new DataGridViewCellEventHandler(dgvOverzicht_CellClick);
            dgvOverzicht.CellEndEdit += new DataGridViewCellEventHandler(dgvOverzicht_CellEndEdit);

            int i;
            DataGridView d = dgvOverzicht;
            // Column layout used by index everywhere: 0 number, 1 name, 2 ID, 3 group, 4
            // description, 5 action, 6 edit button, 7 delete button.
            d.Columns.Clear();
            
            // Aanmaken rijen in datagrid
            d.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[0].HeaderText = "Nr";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[0].HeaderText = "N°";
            d.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[1].HeaderText = "Naam drukknop";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[1].HeaderText = "Nom bouton";
            d.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[2].HeaderText = "ID";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[2].HeaderText = "ID";
            d.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[3].HeaderText = "Groep";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[3].HeaderText = "Groupe";
            d.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[4].HeaderText = "Omschrijving";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[4].HeaderText = "Description";
            d.Columns.Add(new DataGridViewTextBoxColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[5].HeaderText = "Actie";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[5].HeaderText = "Action";
            // Columns 6 and 7 are button columns; dgvOverzicht_CellClick tells them apart only by
            // column index.
            d.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[6].HeaderText = "Editeren";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[6].HeaderText = "Editer";
            d.Columns.Add(new DataGridViewButtonColumn());
            if (Form1.SettingsVars[0].Taal == 1) d.Columns[7].HeaderText = "Wissen";
            if (Form1.SettingsVars[0].Taal == 2) d.Columns[7].HeaderText = "Effacer";

            d.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
            
            // Fixed widths and no sorting keep row i showing record i, which every handler relies
            // on.
            for (i = 0; i < 8; i++)
            {
                d.Columns[i].Resizable = DataGridViewTriState.False;
                d.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Only column 1 (name) stays editable as text; the two button columns raise CellClick.
            d.Columns[0].ReadOnly = true;
            d.Columns[2].ReadOnly = true;
            d.Columns[3].ReadOnly = true;
            d.Columns[4].ReadOnly = true;
            d.Columns[5].ReadOnly = true;

            d.Columns[0].Width = 32;
            d.Columns[1].Width = 120;
            d.Columns[2].Width = 120;
            d.Columns[3].Width = 100;
            d.Columns[4].Width = 100;
            d.Columns[5].Width = 80;
            d.Columns[6].Width = 50;
            d.Columns[7].Width = 50;
            
            // nu de lijnen vullen
            d.Rows.Clear();
            // At i == 0xFF no row is added, so index 255 refers to the grid's own new-row entry
            // (AllowUserToAddRows is left at its default), giving the 256 indexes that
            // VulGegevens, DallasIdVullen and tsBtnWis loop over.
            for (i = 0; i < 0x100; i++)
            {
                if(!(i ==0xFF))
                d.Rows.Add();
                // Shown numbers are 1-based: row 0 reads "1".
                d.Rows[i].Cells[0].Value = (i + 1).ToString();
                if (Form1.SettingsVars[0].Taal == 1) d.Rows[i].Cells[6].Value = "Editeren";
                if (Form1.SettingsVars[0].Taal == 2) d.Rows[i].Cells[6].Value = "Editer";
                if (Form1.SettingsVars[0].Taal == 1) d.Rows[i].Cells[7].Value = "Wissen";
                if (Form1.SettingsVars[0].Taal == 2) d.Rows[i].Cells[7].Value = "Effacer";
            }
            for (i = 0; i < 0x100; i++)
            {
                d.Rows[i].Resizable = DataGridViewTriState.False; 
            }
            
            DataGridViewTextBoxColumn txt_col_Box = (DataGridViewTextBoxColumn)d.Columns[1];
            // Sixteen characters is what both upload paths send for a name; longer names never
            // reach the grid cell.
            txt_col_Box.MaxInputLength = 16;

        }

        /// <summary>
        /// Lays the screen out for a fresh visit: editor hidden, grid at full height, function 1
        /// selected and the grid filled.
        /// </summary>
        private void DallasKnoppen_Load(object sender, EventArgs e)
        {
            // Mono leaves the last button of this strip where an early, narrower layout put it
            // (drawn over "Scan start" and not clickable) until the strip is laid out again.
            tsStrip2.PerformLayout();
            panDetail.Location = new System.Drawing.Point(3, 225);
            panDetail.Visible = false;
            dgvOverzicht.Height = 420;
            // The write button stays disabled when no project is loaded and nothing has asked for
            // the table to be sent yet.
            if (Form1.projectload == 0 && !Form1.VerstuurDallasKnoppen)  WriteMax.Enabled = false;
            else
            {
                WriteMax.Enabled = true;
                Form1.VerstuurDallasKnoppen = true;
            }

            // Puts button1 behind the other controls while keeping it focusable for the read and
            // write clicks.
            button1.SendToBack();
            // Runs before VulGegevens, which looks up groups and names through OutputAll.
            OutputAll.MaakUitgangen();
            GroepenVullen();
            ts1steFunctie.BackColor = Color.DodgerBlue;
            ts2deFunctie.BackColor  = Color.Gainsboro;
            // Every visit starts on the first function set, matching the button colours set just
            // before.
            functie                 = 1;
            VulGegevens();
        }

        /// <summary>
        /// Refills lbGroep with group names from GroupAll.Groepen, built by GroupAll.MaakGroepen
        /// from the values in t; lbGroep is sorted, so only the set of names matters.
        /// </summary>
        private void GroepenVullen()
        {
            int[] t = new int[]{0x8, 99};
            GroupAll.MaakGroepen(t);
            lbGroep.Items.Clear();
            
            foreach (GroupAll x in GroupAll.Groepen)
            {
                // Several entries may share a group name; each name is listed once.
                if (!lbGroep.Items.Contains(x.Groep)) lbGroep.Items.Add(x.Groep);
            }
        }

        /// <summary>
        /// Rebuilds columns 1–5 of the grid from Form1.DallasButtonVars for the current functie.
        /// </summary>
        public void VulGegevens()
        {
            int adres   = 0;
            int uitgang = 0;
            int actie   = 0;
            int i;

            // Blanking every row first makes slots emptied by a delete or by Rangschikken show as
            // empty.
            for (i = 0; i < 0x100; i++)
            {
                dgvOverzicht.Rows[i].Cells[1].Value = "";
                dgvOverzicht.Rows[i].Cells[2].Value = "";
                dgvOverzicht.Rows[i].Cells[3].Value = "";
                dgvOverzicht.Rows[i].Cells[4].Value = "";
                dgvOverzicht.Rows[i].Cells[5].Value = "";
            }
            
            for(i = 0; i < 0x100; i++)
            {
                // Stops at the first ID starting with "FF", so only the leading run of used slots
                // is shown; Rangschikken keeps used slots packed at the front for this reason.
                if(Form1.DallasButtonVars[i].ID.Substring(0,2)== "FF") return;
                dgvOverzicht.Rows[i].Cells[1].Value = Form1.DallasButtonVars[i].Name;
                dgvOverzicht.Rows[i].Cells[2].Value = Form1.DallasButtonVars[i].ID;
                if (functie == 1)
                {
                    adres = Convert.ToInt16(Form1.DallasButtonVars[i].Adres1);
                    uitgang = Convert.ToInt16(Form1.DallasButtonVars[i].Uitgang1);
                }
                if(functie == 2)
                {
                    adres = Convert.ToInt16(Form1.DallasButtonVars[i].Adres2);
                    uitgang = Convert.ToInt16(Form1.DallasButtonVars[i].Uitgang2);
                }
                // Addresses 0x2A and 0xFF leave group, description and action blank; 0x2A is what
                // the delete column and tsBtnWis write into a cleared set.
                if (adres != 0x2A && adres != 0xFF)
                {
                    dgvOverzicht.Rows[i].Cells[3].Value = OutputAll.GetGroep(adres, uitgang);
                    dgvOverzicht.Rows[i].Cells[4].Value = OutputAll.GetNaam(adres, uitgang);
                    // Actions.MaakActies builds the action list for this group and description,
                    // which Actions.GetActie below reads from.
                    Actions.MaakActies(dgvOverzicht.Rows[i].Cells[3].Value.ToString(), dgvOverzicht.Rows[i].Cells[4].Value.ToString());
                    // For the four addresses 0xA0–0xA3 the shown action comes from the Uitgang
                    // field, because Save stores the chosen action there and sets Actie to 0.
                    if ((adres >= 0xA0) && (adres < 0xA4))
                    {
                            if(functie == 1)actie = Convert.ToInt16(Form1.DallasButtonVars[i].Uitgang1);
                            if (functie == 2) actie = Convert.ToInt16(Form1.DallasButtonVars[i].Uitgang2);
                    }
                    else
                    {
                        if (functie == 1) actie = Convert.ToInt16(Form1.DallasButtonVars[i].Actie1);
                        if (functie == 2) actie = Convert.ToInt16(Form1.DallasButtonVars[i].Actie2);
                    }
                    dgvOverzicht.Rows[i].Cells[5].Value = Actions.GetActie(actie);
                }
            }
        }


        /// <summary>
        /// Opens the editor on row knopje and preselects group, description and action from the
        /// record's current functie set.
        /// </summary>
        private void VulDetail(int knopje)
        {
            int actie  = 0;
            int adres  = 0;
            int nr     = 0;
            
            knop = knopje;
            dgvOverzicht.Height = 190;

            // Clearing the selection first makes the group assignment below raise
            // SelectedIndexChanged, so lbGroep_SelectedIndexChanged fills lbOmschrijving.
            lbGroep.SelectedIndex = -1;
            lbOmschrijving.Items.Clear();
            lbActie.Items.Clear();
            
            lblKnopX.Text = (knop + 1).ToString();
            lblNaamX.Text = Form1.DallasButtonVars[knop].Name;
            
            if(functie == 1)
            {
               adres = Convert.ToInt16(Form1.DallasButtonVars[knop].Adres1);
               nr    = Convert.ToInt16(Form1.DallasButtonVars[knop].Uitgang1);    
            }
            if(functie == 2)
            {
               adres = Convert.ToInt16(Form1.DallasButtonVars[knop].Adres2);
               nr    = Convert.ToInt16(Form1.DallasButtonVars[knop].Uitgang2);    
            }
            // Setting a ListBox's Text selects the item with that exact text; when the group is
            // not listed, for example on a cleared set, SelectedIndex stays -1 and the two lists
            // stay empty.
            lbGroep.Text = OutputAll.GetGroep(adres, nr);
            if(!(lbGroep.SelectedIndex == -1))
            {
                OmschrijvingVullen(lbGroep.Text);
                // Selecting the description raises lbOmschrijving_SelectedIndexChanged, which sets
                // adres and uitgang and fills lbActie; ActieKeuze below picks an index in that
                // list.
                lbOmschrijving.Text = OutputAll.GetNaam(adres, nr);
                int type = Output.GetType(lbGroep.Text, lbOmschrijving.Text);
                
                // Same split as VulGegevens: addresses 0xA0–0xA3 keep the action in Uitgang, all
                // others in Actie.
                if((adres >= 0xA0) && (adres < 0xA4))
                {
                   if(functie == 1)actie = Convert.ToInt16(Form1.DallasButtonVars[knop].Uitgang1);
                   if (functie == 2) actie = Convert.ToInt16(Form1.DallasButtonVars[knop].Uitgang2);
                }
                else
                {
                    if(functie == 1)actie = Convert.ToInt16(Form1.DallasButtonVars[knop].Actie1);
                    if(functie == 2)actie = Convert.ToInt16(Form1.DallasButtonVars[knop].Actie2);
                }
                // Without unhooking, this programmatic selection would run Save, rewrite the
                // record and close the panel just opened.
                lbActie.SelectedIndexChanged -= new EventHandler(lbActie_SelectedIndexChanged);
                lbActie.SelectedIndex = ActieKeuze(type, actie);
                lbActie.SelectedIndexChanged += new EventHandler(lbActie_SelectedIndexChanged);
            }

            panDetail.Visible = true;
            dgvOverzicht.Height = 190;
          }

        /// <summary>
        /// Closes the editor without saving and clears the group selection so the next VulDetail
        /// starts from nothing.
        /// </summary>
        private void WisDetail()
        {
            lbGroep.SelectedIndex = -1;
            panDetail.Visible = false;
            dgvOverzicht.Height = 420;
        }

        /// <summary>
        /// Lists the outputs of one group, using Output.MaakUitgangen to fill Output.UitgangenGroep
        /// first; lbActie is cleared because its entries belonged to the old description.
        /// </summary>
        private void OmschrijvingVullen(string groep)
        {
            Output.MaakUitgangen(groep);
            lbOmschrijving.Items.Clear();
            lbActie.Items.Clear();
            foreach (Output x in Output.UitgangenGroep)
            {
                lbOmschrijving.Items.Add(x.Naam);
                // Set on each pass, so the list ends up following the Sort flag of the last output
                // added.
                lbOmschrijving.Sorted = x.Sort;
            }
        }
        
        /// <summary>
        /// Maps a stored action value to an index in lbActie for the given output type; it is the
        /// reverse of BerekenActie.
        /// </summary>
        private int ActieKeuze(int type, int actie)
        {
            switch (type)
            {
                // For these types the stored value is the list index itself.
                case 0:
                case 4:
                case 0x5:
                case 6:
                case 7:
                case 13:
                case 14:
                case 16:
                    return actie;
                // Type 2 stores index + 5, with 99 for index 36: stored 8 gives index 3, stored 99
                // gives 36.
                case 2:
                    if(!(actie == 99))return actie - 5;
                    if(actie == 99) return 36;
                    break;
                    
                // Types 1 and 11 store indexes 0–2 as is and higher indexes as tens: stored 20
                // gives 20 / 10 + 2 = 4. A stored 3 matches neither test and reaches the final
                // return 0.
                case 1:
                case 11:
                    if(actie < 3) return actie;
                    if(actie > 3) return (actie/10 + 2); 
                    break;
                    
                // Type 12 always stores 2 and shows the first entry.
                case 12:
                    return 0;
                // Type 15 stores index + 2: stored 5 gives index 3.
                case 15:
                    return actie - 2;  
                    
            }
            return 0;
        }
        
        /// <summary>
        /// Called from the click handlers on the UI thread after a command starts; EnableAll undoes
        /// it.
        /// </summary>
        private void DisableAll()
        {
            dgvOverzicht.Enabled = false;
            panDetail.Enabled    = false;
            tsStrip2.Enabled     = false;
        }

        /// <summary>
        /// Reached from the serial and socket threads through SendOK, ReceiveOK and their error
        /// variants, so it re-invokes itself on the UI thread when needed.
        /// </summary>
        private void EnableAll()
        {
            if (!this.InvokeRequired)
            {
                  dgvOverzicht.Enabled = true; 
                  panDetail.Enabled    = true;    
                  tsStrip2.Enabled     = true;          
            }
            else
            {
                this.Invoke(new ViaThreadVoid(EnableAll));    
            }
        }
    #endregion
    
    #region Button Scan ID
        /// <summary>
        /// Places a scanned ID in the grid: rows are checked in order, and the first row that
        /// either already holds the ID or has a blank ID cell is selected, scrolled into view and
        /// written to Form1.DallasButtonVars.
        /// </summary>
        private void DallasIdVullen(string id)
        {
            int i;
            // Called from sp_DataReceived and ReceiveCallback2, both off the UI thread, so the
            // branch below re-runs the method through Invoke.
            if(!this.InvokeRequired)
            {
                // Only the row of the latest scanned ID stays selected.
                dgvOverzicht.ClearSelection(); 
                    
                for (i = 0; i < 0x100; i++)
                {
                
                    if (dgvOverzicht.Rows[i].Cells[2].Value.ToString() == id)
                    {
                        dgvOverzicht.Rows[i].Selected = true;
                        // Puts the row eight lines below the top: found at row 30, row 22 becomes
                        // the first shown. Rows up to 17 scroll to the top instead.
                        if (i > 17) dgvOverzicht.FirstDisplayedCell = dgvOverzicht[0, i - 8];
                        else dgvOverzicht.FirstDisplayedCell = dgvOverzicht[0, 0];
                         
                        Form1.DallasButtonVars[i].ID = id;
                        return;
                    }    
                    // With used slots packed at the front, the first blank ID cell is the next
                    // free slot, so a new ID is appended there.
                    if (dgvOverzicht.Rows[i].Cells[2].Value.ToString() == "")    
                    {
                        dgvOverzicht.Rows[i].Cells[2].Value = id;
                        if (i > 17) dgvOverzicht.FirstDisplayedCell = dgvOverzicht[0, i - 8];
                        else dgvOverzicht.FirstDisplayedCell = dgvOverzicht[0, 0];
                        dgvOverzicht.Rows[i].Selected = true;
                        Form1.DallasButtonVars[i].ID = id;
                        return;
                    }
                }    
            }
            else
            {
               // Blocks the calling thread until the UI thread has handled the ID.
               this.Invoke(new ViaThread(DallasIdVullen), new object[]{id});    
            }
        }
    #endregion

    #region EventHandlers Datagrid
        /// <summary>
        /// Column 6 opens the editor; column 7 clears the current function set after confirmation;
        /// any other click closes the editor.
        /// </summary>
        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string s = null;
            // A failed read of the current row's group leaves s null.
            try
            {
                s = dgvOverzicht.CurrentRow.Cells[3].Value.ToString();
            }
            catch
            {
            }
            // Header clicks come with RowIndex -1.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 0x6)
            {
                VulDetail(e.RowIndex);
            }
            else if ((e.ColumnIndex == 0x7) && ((s != Taal.GroepGeenActie) && (s != "")))
            {
                DialogResult dr;
                if (Form1.SettingsVars[0].Taal == 1) dr = MessageBox.Show("Functie wissen ?", "Wissen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                else dr = MessageBox.Show("Effacer fonction ?", "Effacer", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dr == DialogResult.Yes)
                {
                    // Sets the same two Form1.EditVars entries as Save; SendOK later clears Max
                    // after a successful upload.
                    Form1.EditVars[0x18].Max = 1;
                    Form1.EditVars[0x18].File = 1;
                    // Only the current function set is cleared; ID, name and the other set stay.
                    dgvOverzicht.Rows[e.RowIndex].Cells[3].Value = Taal.GroepGeenActie;
                    dgvOverzicht.Rows[e.RowIndex].Cells[4].Value = "";
                    dgvOverzicht.Rows[e.RowIndex].Cells[5].Value = "";
                    // 0x2A in all three fields is the cleared marker that VulGegevens skips.
                    if (functie == 1)
                    {
                        Form1.DallasButtonVars[e.RowIndex].Adres1 = 0x2A;
                        Form1.DallasButtonVars[e.RowIndex].Uitgang1 = 0x2A;
                        Form1.DallasButtonVars[e.RowIndex].Actie1 = 0x2A;
                    }
                    if (functie == 2)
                    {
                        Form1.DallasButtonVars[e.RowIndex].Adres2 = 0x2A;
                        Form1.DallasButtonVars[e.RowIndex].Uitgang2 = 0x2A;
                        Form1.DallasButtonVars[e.RowIndex].Actie2 = 0x2A; 
                    }
                    // The editor may show this row, so it is closed after the clear.
                    WisDetail();
                }
           }
            else WisDetail();
        }

        
        /// <summary>
        /// Stores a typed name in the record; column 1 is the only editable text column.
        /// </summary>
        private void dgvOverzicht_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0x1)
            {
                string naam;
                
                try
                {
                    // A cell left empty has a null Value, so ToString throws and the catch stores
                    // "-" instead.
                    naam = dgvOverzicht.CurrentCell.Value.ToString();
                    Form1.DallasButtonVars[e.RowIndex].Name = naam;
                }
                catch
                {
                    naam = "-";
                    Form1.DallasButtonVars[e.RowIndex].Name = naam;
                }
                // Marks the change the same way Save does.
                Form1.EditVars[0x18].Max = 1;
                Form1.EditVars[0x18].File = 1;
            }
        }
    #endregion

    #region Eventhandlers Actielijst
        /// <summary>
        /// Fills the description list for the chosen group; -1 occurs when the selection is
        /// cleared, as VulDetail and WisDetail do.
        /// </summary>
        private void lbGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbGroep.SelectedIndex == -1) return;//else
            OmschrijvingVullen(lbGroep.Text);
        }

        /// <summary>
        /// Resolves the chosen output to an address and number and fills lbActie with the actions
        /// that output allows.
        /// </summary>
        private void lbOmschrijving_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbOmschrijving.SelectedIndex == -1) return;//else
            // Kept in fields rather than passed on, because Save runs later from lbActie's
            // handler.
            adres   = Output.GetAdres(lbGroep.Text, lbOmschrijving.Text);
            uitgang = Output.GetNr(lbGroep.Text, lbOmschrijving.Text);
            Actions.MaakActies(lbGroep.Text, lbOmschrijving.Text);
            lbActie.Items.Clear();
            foreach (Actions a in Actions.Acties)
            {
                lbActie.Items.Add(a.Actie);
            }
        }

        /// <summary>
        /// Choosing an action commits the edit through Save and enables the write button.
        /// </summary>
        private void lbActie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(lbActie.SelectedIndex == -1)) Save();
            WriteMax.Enabled = true;
            Form1.VerstuurDallasKnoppen = true;
        }

        /// <summary>
        /// Writes the editor choice into the current function set of row knop, redraws that row and
        /// closes the editor.
        /// </summary>
        private void Save()
        {
            if (functie == 1)
            {
                // For addresses 0xA0–0xA3 the action text itself picks the Uitgang value: Toggle
                // 2, Volume+ 3, Volume- 4, Source+ 5. Any other text leaves Uitgang unchanged.
                if ((adres >= 0xA0) && (adres < 0xA4))
                {
                    Form1.DallasButtonVars[knop].Adres1 = Convert.ToByte(adres);
                    if (lbActie.Text == "Toggle") Form1.DallasButtonVars[knop].Uitgang1 = 0x2;
                    if (lbActie.Text == "Volume+") Form1.DallasButtonVars[knop].Uitgang1 = 0x3;
                    if (lbActie.Text == "Volume-") Form1.DallasButtonVars[knop].Uitgang1 = 0x4;
                    if (lbActie.Text == "Source+") Form1.DallasButtonVars[knop].Uitgang1 = 0x5;     
                }
                else
                {
                    // Every other address stores the output number chosen in lbOmschrijving.
                    Form1.DallasButtonVars[knop].Adres1 = Convert.ToByte(adres);
                    Form1.DallasButtonVars[knop].Uitgang1 = Convert.ToByte(uitgang);     
                }
            }
            if (functie == 2)
            {
                if ((adres >= 0xA0) && (adres < 0xA4))
                {
                    Form1.DallasButtonVars[knop].Adres2 = Convert.ToByte(adres);
                    if (lbActie.Text == "Toggle") Form1.DallasButtonVars[knop].Uitgang2 = 0x2;
                    if (lbActie.Text == "Volume+") Form1.DallasButtonVars[knop].Uitgang2 = 0x3;
                    if (lbActie.Text == "Volume-") Form1.DallasButtonVars[knop].Uitgang2 = 0x4;
                    if (lbActie.Text == "Source+") Form1.DallasButtonVars[knop].Uitgang2 = 0x5;     
                }
                else
                {
                    Form1.DallasButtonVars[knop].Adres2 = Convert.ToByte(adres);
                    Form1.DallasButtonVars[knop].Uitgang2 = Convert.ToByte(uitgang);     
                }
            }
            
                
            // Actie is 0 for 0xA0–0xA3 because the action already sits in Uitgang; otherwise it is
            // derived from the list index and the output type.
            if ((adres >= 0xA0) && (adres < 0xA4))
            {
                if (functie == 1) Form1.DallasButtonVars[knop].Actie1 = 0;
                if (functie == 2) Form1.DallasButtonVars[knop].Actie2 = 0;
            }
            else
            {
                // The type is looked up again from the stored address and output, the same pair
                // VulDetail uses.
                int type = Output.GetType(OutputAll.GetGroep(adres, uitgang), OutputAll.GetNaam(adres, uitgang));
                if (functie == 1) Form1.DallasButtonVars[knop].Actie1 = Convert.ToByte(BerekenActie(type));
                if (functie == 2) Form1.DallasButtonVars[knop].Actie2 = Convert.ToByte(BerekenActie(type));

            }
                
            // Updates only this row instead of a full VulGegevens.
            dgvOverzicht.Rows[knop].Cells[3].Value = lbGroep.Text;
            dgvOverzicht.Rows[knop].Cells[4].Value = lbOmschrijving.Text;
            dgvOverzicht.Rows[knop].Cells[5].Value = lbActie.Text;
            panDetail.Visible = false;
            dgvOverzicht.Height = 420;

            // Same change marking as the delete column and the name edit.
            Form1.EditVars[0x18].Max = 1;
            Form1.EditVars[0x18].File = 1;
        }

        /// <summary>
        /// Turns the selected lbActie index into the stored action value for an output type;
        /// ActieKeuze reverses it.
        /// </summary>
        private int BerekenActie(int type)
        {
            switch (type)
            { 
                case 0:
                case 4:
                case 0x5:
                case 6:
                case 7:
                case 13:
                case 14:
                case 16:
                    return lbActie.SelectedIndex;
                // Index 3 is stored as 8; index 36 is stored as 99.
                case 2:
                    if(!(lbActie.SelectedIndex == 36)) return lbActie.SelectedIndex + 5;
                    if(lbActie.SelectedIndex == 36) return 99;
                    break;
                
                // Indexes 0–2 are stored as is; index 4 becomes (4 - 2) × 10 = 20.
                case 1:
                case 11:
                    if (lbActie.SelectedIndex < 3) return lbActie.SelectedIndex;
                    if (lbActie.SelectedIndex > 2) return (lbActie.SelectedIndex - 2) * 10;
                    break;
                
                // Type 12 has a fixed stored value regardless of the selection.
                case 12:
                    return 0x2;

                // Index 3 is stored as 5.
                case 15:
                    return lbActie.SelectedIndex + 2;
                
            }
            return 0;
        }
        
        /// <summary>
        /// Closes the editor without writing anything; changes are only saved when an action is
        /// picked.
        /// </summary>
        private void ExitTSButton_Click(object sender, EventArgs e)
        {
            panDetail.Visible = false;
            dgvOverzicht.Height = 420;
        }
    #endregion

    #region Toolstrip 2 - Buttons
        /// <summary>
        /// Switches the grid to the first function set; an open editor is refilled for the same row
        /// so it matches.
        /// </summary>
        private void ts1steFunctie_Click(object sender, System.EventArgs e)
        {
            functie = 1;
            VulGegevens();
            ts1steFunctie.BackColor = Color.DodgerBlue;
            ts2deFunctie.BackColor = Color.Gainsboro;
            if(panDetail.Visible)VulDetail(knop);
        }

        /// <summary>
        /// Same as ts1steFunctie_Click for the second function set.
        /// </summary>
        private void ts2deFunctie_Click(object sender, EventArgs e)
        {
            functie = 2;
            VulGegevens();
            ts1steFunctie.BackColor = Color.Gainsboro;
            ts2deFunctie.BackColor = Color.DodgerBlue;
            if(panDetail.Visible)VulDetail(knop);
        }
    #endregion
    
    #region Toolstrip 1 - Functies LAN/Comm
        /// <summary>
        /// Starts a read of the whole table from the unit over serial (Com == 0) or LAN.
        /// </summary>
        private void ReadMax_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid ends a pending name edit, so CellEndEdit stores it before
            // the transfer.
            button1.Focus();
            // A non-empty code means a command is already running.
            if (Form1.code != "") return;
            // Set before the transport call; the Port* methods clear it and set it again only when
            // the handshake succeeds.
            Form1.code = "d4";
            if (Form1.SettingsVars[0].Com == 0)
            {
                PortReceive("d4");
            }
            else
            {
                Lan("d4");
            }
            // Code still set means the command went out; the grid stays disabled until an OK or
            // error handler calls EnableAll.
            if (Form1.code != "") DisableAll();

            WriteMax.Enabled = true;
            Form1.VerstuurDallasKnoppen = true;
        }

        /// <summary>
        /// Starts an upload of the whole table to the unit.
        /// </summary>
        private void WriteMax_Click(object sender, EventArgs e)
        {
            button1.Focus();
            if (Form1.code != "") return;
            // The project is saved before the upload begins.
            Form1.SaveProject();

            Form1.code = "D4";
            if (Form1.SettingsVars[0].Com == 0)
            {
                PortSend("D4");
            }
            else
            {
                Lan("D4");
            }
            if (Form1.code != "") DisableAll();
        }

        /// <summary>
        /// Starts ID scanning; while it runs, each ID the unit reports is placed in the grid by
        /// DallasIdVullen.
        /// </summary>
        private void tsBtnScanStart_Click(object sender, EventArgs e)
        {
            if (Form1.code != "") return;
            Form1.code = "d5";
            if (Form1.SettingsVars[0].Com == 0)
            {
                    PortScanStart("d5");
            }
            else
            {
                    Lan("d5");
            }

            // An empty code means the port or connection failed, so nothing is disabled.
            if (Form1.code == "") return;
            dgvOverzicht.Enabled = false;
            ts1steFunctie.Enabled = false;
            ts2deFunctie.Enabled = false;
            tsBtnWis.Enabled = false;
        }

        /// <summary>
        /// Only acts while a scan is running, in either its 'd5' or its 'ButtonScanID' stage.
        /// </summary>
        private void tsBtnScanStop_Click(object sender, EventArgs e)
        {
            if (!((Form1.code == "d5") || (Form1.code == "ButtonScanID"))) return;
            Form1.code = "d6";
            if (Form1.SettingsVars[0].Com == 0)
            {
                    PortScanStop("d6");
            }
            else
            {
                    Lan("d6");
            }
            // The controls are re-enabled straight away, without waiting for the unit's stop
            // reply.
            dgvOverzicht.Enabled = true;
            ts1steFunctie.Enabled = true;
            ts2deFunctie.Enabled = true;
            tsBtnWis.Enabled = true;
        }

        /// <summary>
        /// Clears every selected record after confirmation, then packs the remaining records to the
        /// front and shows a three-second progress panel.
        /// </summary>
        private void tsBtnWis_Click(object sender, EventArgs e)
        {
            int i;
            int rijen = 0;
            
            DialogResult dr;
            
            if (Form1.SettingsVars[0].Taal == 1)
                dr = MessageBox.Show("De geselecteerde knop(pen) worden gewist ! \n\nBent u zeker ?", "Wissen",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            else dr = MessageBox.Show("Effacer les boutons sélectionnés ! \n\nEtes-vous sûr ?", "Effacer",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr == DialogResult.Yes)
            {
                Form1.EditVars[0x18].Max = 1;
                Form1.EditVars[0x18].File = 1;
                // Checks all 256 rows by index, relying on row i showing record i.
                for(i = 0; i < 256; i++)
                {
                    int j = i;
                    if(dgvOverzicht.Rows[j].Selected)
                    {
                        rijen = 1;
                        // An ID of sixteen 'F' characters marks the slot as empty for VulGegevens,
                        // Rangschikken and the upload loops.
                        Form1.DallasButtonVars[j].ID = "FFFFFFFFFFFFFFFF";
                        Form1.DallasButtonVars[j].Adres1 = 0x2A;
                        Form1.DallasButtonVars[j].Uitgang1 = 0x0;
                        Form1.DallasButtonVars[j].Actie1        = 0;
                        Form1.DallasButtonVars[j]._41    = 0x2A;
                        Form1.DallasButtonVars[j]._51    = 0x2A;
                        Form1.DallasButtonVars[j]._61    = 0x2A;
                        Form1.DallasButtonVars[j]._71    = 0x2A;
                        Form1.DallasButtonVars[j]._81    = 0x2A;    
                        Form1.DallasButtonVars[j].Adres2 = 0x2A;
                        Form1.DallasButtonVars[j].Uitgang2 = 0x0;
                        Form1.DallasButtonVars[j].Actie2        = 0;
                        Form1.DallasButtonVars[j]._42    = 0x2A;
                        Form1.DallasButtonVars[j]._52    = 0x2A;
                        Form1.DallasButtonVars[j]._62    = 0x2A;
                        Form1.DallasButtonVars[j]._72    = 0x2A;
                        Form1.DallasButtonVars[j]._82    = 0x2A;
                        Form1.DallasButtonVars[j].Name = "-";
                    }
                }
                // When nothing was selected, the table is left as it was and no panel is shown.
                if(rijen == 1)
                {
                    Globals.glForm1.MousePointer("Waitcursor");
                    panWissen.Visible = true;  // tijdelijk paneel tonen
                    tmrWisTeller = 0;
                    tmrWis.Enabled = true;
                    // Packing happens at once; the timer only paces the panel before tmrWis_Tick
                    // redraws the grid.
                    Rangschikken();
                }
            }
        }

        /// <summary>
        /// Moves used records toward the front so the empty slots end up after them. Example: used
        /// 0 and 3, empty 1 and 2 — at s = 1 record 3 moves to slot 1 and slot 3 is cleared; s = 2
        /// and s = 3 find nothing later, so slots 0 and 1 remain used.
        /// </summary>
        private void Rangschikken()
        {
            int i;
            int a;
            int s = 0;
            while(s < 256)
            {
                if(Form1.DallasButtonVars[s].ID.Substring(0,2) != "FF")
                {
                    s++;
                    continue;
                }
                i = s;
                // LeesVolgende returns 0 for "none"; a real answer is always at least s + 1 ≥ 1,
                // so 0 cannot be confused with a slot.
                a = LeesVolgende(s + 1);
                if(a != 0)
                {
                    Form1.DallasButtonVars[i].ID = Form1.DallasButtonVars[a].ID;
                    Form1.DallasButtonVars[i].Adres1 = Form1.DallasButtonVars[a].Adres1;
                    Form1.DallasButtonVars[i].Uitgang1 = Form1.DallasButtonVars[a].Uitgang1;
                    Form1.DallasButtonVars[i].Actie1 = Form1.DallasButtonVars[a].Actie1;
                    Form1.DallasButtonVars[i]._41 = Form1.DallasButtonVars[a]._41;
                    Form1.DallasButtonVars[i]._51 = Form1.DallasButtonVars[a]._51;
                    Form1.DallasButtonVars[i]._61 = Form1.DallasButtonVars[a]._61;
                    Form1.DallasButtonVars[i]._71 = Form1.DallasButtonVars[a]._71;
                    Form1.DallasButtonVars[i]._81 = Form1.DallasButtonVars[a]._81;
                    Form1.DallasButtonVars[i].Adres2 = Form1.DallasButtonVars[a].Adres2;
                    Form1.DallasButtonVars[i].Uitgang2 = Form1.DallasButtonVars[a].Uitgang2;
                    Form1.DallasButtonVars[i].Actie2 = Form1.DallasButtonVars[a].Actie2;
                    Form1.DallasButtonVars[i]._42 = Form1.DallasButtonVars[a]._42;
                    Form1.DallasButtonVars[i]._52 = Form1.DallasButtonVars[a]._52;
                    Form1.DallasButtonVars[i]._62 = Form1.DallasButtonVars[a]._62;
                    Form1.DallasButtonVars[i]._72 = Form1.DallasButtonVars[a]._72;
                    Form1.DallasButtonVars[i]._82 = Form1.DallasButtonVars[a]._82;
                    Form1.DallasButtonVars[i].Name = Form1.DallasButtonVars[a].Name;
                    
                    // The source slot gets the same empty values tsBtnWis writes.
                    Form1.DallasButtonVars[a].ID = "FFFFFFFFFFFFFFFF";
                    Form1.DallasButtonVars[a].Adres1 = 0x2A;
                    Form1.DallasButtonVars[a].Uitgang1 = 0x0;
                    Form1.DallasButtonVars[a].Actie1 = 0;
                    Form1.DallasButtonVars[a]._41 = 0x2A;
                    Form1.DallasButtonVars[a]._51 = 0x2A;
                    Form1.DallasButtonVars[a]._61 = 0x2A;
                    Form1.DallasButtonVars[a]._71 = 0x2A;
                    Form1.DallasButtonVars[a]._81 = 0x2A;

                    Form1.DallasButtonVars[a].Adres2 = 0x2A;
                    Form1.DallasButtonVars[a].Uitgang2 = 0x0;
                    Form1.DallasButtonVars[a].Actie2 = 0;
                    Form1.DallasButtonVars[a]._42 = 0x2A;
                    Form1.DallasButtonVars[a]._52 = 0x2A;
                    Form1.DallasButtonVars[a]._62 = 0x2A;
                    Form1.DallasButtonVars[a]._72 = 0x2A;
                    Form1.DallasButtonVars[a]._82 = 0x2A;
                    Form1.DallasButtonVars[a].Name = "-";
                }
                s++;
            }
        }
        
        /// <summary>
        /// Returns the first used slot at or after r, or 0 when there is none; for r = 256 the loop
        /// does not run.
        /// </summary>
        private int LeesVolgende(int r)
        {
            int i;
            for (i = r; i < 256; i++)
                if (Form1.DallasButtonVars[i].ID.Substring(0, 2) != "FF") return i;
            return 0;
        }
    #endregion
  
    #region Programmaverloop
        /// <summary>
        /// 100 ticks of 30 ms give about three seconds before the grid is redrawn.
        /// </summary>
        private void tmrWis_Tick(object sender, EventArgs e)      // 30 ms timer event
        {
            tmrWisTeller++;
            // The bar's default maximum of 100 matches the tick count.
            pgbWissen.Value = tmrWisTeller;
            if(tmrWisTeller == 100)
            {
                tmrWis.Enabled = false;
                panWissen.Visible = false;
                VulGegevens();
                Globals.glForm1.MousePointer("Default");
                dgvOverzicht.ClearSelection();
            }
        }
        
        /// <summary>
        /// Runs one LAN command on a new connection. Scan start and stop continue asynchronously;
        /// read and write are left to tim_Tick so this click returns first.
        /// </summary>
        public void Lan(string codes)                // Behandeling Dallas knoppen met LAN module
        {
            client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Reset before connecting so the wait below ends only on this connection's callback.
            allDone.Reset();                
            client.BeginConnect(Form1.SettingsVars[0].IPAdres, Form1.SettingsVars[0].IPPort,
                                new AsyncCallback(ConnectCallback1), client);
            // Waits at most two seconds. A failed or slow connect is not reported here;
            // LanSendIntro shows a message when the socket is not connected.
            allDone.WaitOne(2000);

            Form1.code = codes;
            Globals.glForm1.StatusCode.Text = "Code " + Form1.code;
            Globals.glForm1.MousePointer("Waitcursor");

            if (Form1.code == "D4") Globals.glForm1.StatusText.Text = "Versturen";
            if (Form1.code == "d4") Globals.glForm1.StatusText.Text = "Ontvangen";
            if (Form1.code == "d5") Globals.glForm1.StatusText.Text = "Scanning..";
            if (Form1.code == "d6") Globals.glForm1.StatusText.Text = "Stoppen..";

            if (Form1.code == "d5")
            {
                LanScanStart();
            }
            else if (Form1.code == "d6")
            {
                LanScanStop();
            }
            else
            {
                // One short tick lets the current handler return before the blocking transfer runs
                // on the UI thread in tim_Tick.
                tim.Interval = 10;
                tim.Enabled = true;
            }
        }

        /// <summary>
        /// Completes the connect and signals allDone whether or not it succeeded, so Lan never
        /// waits longer than its timeout.
        /// </summary>
        private void ConnectCallback1(IAsyncResult ar)
        {
            Socket t = (Socket) ar.AsyncState;
            try
            {
                t.EndConnect(ar); 
            }                      // Complete the connection.
            catch
            {
            }
            allDone.Set();
        }
        
        /// <summary>
        /// Runs the LAN read or upload once, reports the result, then closes the socket and clears
        /// the command.
        /// </summary>
        private void tim_Tick(object sender, EventArgs e)
        {
            // Disabled first so the blocking transfer below cannot tick again.
            tim.Enabled = false;
            if (Form1.code == "D4")         // Pc -> Max200
            {
                if (LanSend())
                {
                    SendOK(256);
                }
                else
                {
                    SendNOK(256);
                }
            }
            
            if (Form1.code == "d4")         // Max200 -> Pc
            {
                if (LanReceive())
                {
                    ReceiveOK(256);
                }
                else
                {
                    ReceiveNOK(256);
                }
            }
            // StatusDefault runs after the socket is closed and clears Form1.code, which frees the
            // buttons.
            client.Close();
            StatusDefault();
        }
        
        /// <summary>
        /// Uploads records from slot 0 over LAN, each as a 16-byte header and a 64-byte record, and
        /// stops after the first empty slot or at the first failed or mismatched reply.
        /// </summary>
        private bool LanSend()
        {
            byte[] t = new byte[8];
            int i, Speek;
            
            for (i = 0; i < 256; i++)
            {
                int j = 0;
                // Header bytes 4 and 5 carry the offset i × 64 as a high part of 128 plus whole
                // 256s and a low remainder. Slot 3: 192 gives 128 and 192. Slot 5: 320 gives 129
                // and 64. Slot 255: 16320 gives 191 and 192.
                Speek = 128;      
                j = i * 64;
                if(j > 255)
                {
                    Speek = Convert.ToByte(Speek + j / 256);
                    j = j - (Speek - 128) * 256;
                }
                
                LanIntro[0] = 0xED;
                LanIntro[1] = Convert.ToByte('D');
                LanIntro[2] = Convert.ToByte('4');
                LanIntro[3] = 0xA2;
                LanIntro[4] = Convert.ToByte(Speek);
                LanIntro[5] = Convert.ToByte(j);
                LanIntro[6] = 0x40;
                
                // Each record is preceded by its own header; a closed connection ends the upload
                // with false.
                if (!LanSendIntro(LanIntro, 0x10)) return false;

                // Reset here, so StrToByteArray on the next line adds the eight ID bytes to the
                // sum as well.
                Crc = 0;

                t = StrToByteArray(Form1.DallasButtonVars[i].ID);
                int z;
                for (z = 0; z < 8; z++) LanOutput[z] = t[z];
                // Record bytes: 0–7 ID, 8–15 first set, 16–23 second set, 24–39 name, 40–63 0xFF.
                // Each byte is added to Crc as it is placed.
                LanOutput[0x8] = Form1.DallasButtonVars[i].Adres1;
                AddCrc(Form1.DallasButtonVars[i].Adres1);
                // For addresses 0x53, 0x54 and 0x57 the output byte goes out unchanged; every
                // other address sends it through Form1.ConversieVars, as the action byte always
                // is.
                if(Form1.DallasButtonVars[i].Adres1 == 0x53)            
                {
                  LanOutput[0x9] = Form1.DallasButtonVars[i].Uitgang1;
                  AddCrc(Form1.DallasButtonVars[i].Uitgang1);
                }                  
                else if(Form1.DallasButtonVars[i].Adres1 == 0x54)
                {
                  LanOutput[0x9] = Form1.DallasButtonVars[i].Uitgang1;
                  AddCrc(Form1.DallasButtonVars[i].Uitgang1);    
                }
                else if (Form1.DallasButtonVars[i].Adres1 == 0x57)
                {
                  LanOutput[0x9] = Form1.DallasButtonVars[i].Uitgang1;
                  AddCrc(Form1.DallasButtonVars[i].Uitgang1);    
                }
                else
                {
                  LanOutput[0x9] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang1].To);
                  AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang1].To));    
                }
                LanOutput[0xA] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie1].To);
                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie1].To));
                LanOutput[0xB] = Form1.DallasButtonVars[i]._41;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._41));
                LanOutput[0xC] = Form1.DallasButtonVars[i]._51;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._51));
                LanOutput[0xD] = Form1.DallasButtonVars[i]._61;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._61));
                LanOutput[0xE] = Form1.DallasButtonVars[i]._71;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._71));
                LanOutput[0xF] = Form1.DallasButtonVars[i]._81;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._81));
                LanOutput[0x10] = Form1.DallasButtonVars[i].Adres2;
                AddCrc(Form1.DallasButtonVars[i].Adres2);
                if(Form1.DallasButtonVars[i].Adres2 == 0x53)            
                {
                  LanOutput[0x11] = Form1.DallasButtonVars[i].Uitgang2;
                  AddCrc(Form1.DallasButtonVars[i].Uitgang2);
                }                  
                else if(Form1.DallasButtonVars[i].Adres2 == 0x54)
                {
                  LanOutput[0x11] = Form1.DallasButtonVars[i].Uitgang2;
                  AddCrc(Form1.DallasButtonVars[i].Uitgang2);    
                }
                else if (Form1.DallasButtonVars[i].Adres2 == 0x57)
                {
                  LanOutput[0x11] = Form1.DallasButtonVars[i].Uitgang2;
                  AddCrc(Form1.DallasButtonVars[i].Uitgang2);    
                }
                else
                {
                  LanOutput[0x11] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang2].To);
                  AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang2].To));    
                }
                LanOutput[0x12] = Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie2].To);
                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie2].To));
                LanOutput[0x13] = Form1.DallasButtonVars[i]._42;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._42));
                LanOutput[0x14] = Form1.DallasButtonVars[i]._52;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._52));
                LanOutput[0x15] = Form1.DallasButtonVars[i]._62;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._62));
                LanOutput[0x16] = Form1.DallasButtonVars[i]._72;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._72));
                LanOutput[0x17] = Form1.DallasButtonVars[i]._82;
                AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._82));
                
                // Name characters fill bytes 24–39; past the end of the name Substring throws, and
                // the catch pads with a space, so "Hal" is sent as "Hal" plus thirteen spaces.
                for( z = 0x18; z < 0x28; z++)
                {
                    try
                    {
                        byte[] nr     = Encoding.ASCII.GetBytes(Form1.DallasButtonVars[i].Name.Substring(z - 0x18, 1));
                        LanOutput[z]  = nr[0];     
                        AddCrc(nr[0]);    
                    }
                    catch (Exception)
                    {
                        LanOutput[z]  = 0x20;     
                        AddCrc(0x20);     
                    }
                }                      
                for(z = 0x28; z < 0x40; z++)
                {
                    LanOutput[z]  = 0xFF; 
                    AddCrc(0xFF);                                            
                }

                LanSendOutput(LanOutput, 0x40);

                // Waits up to one second for the reply; its first byte must equal the sum computed
                // here.
                if (Receive(1000, i))
                {
                    if (LanInput[0] != Crc)
                    {
                        MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + i.ToString() + ":\n\nMAX CRC = " + LanInput[0] + "\nPC CRC = " + Crc, "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else return false;

                Globals.glForm1.SetStatusBar(i, 256, "Versturen");
                // The first empty slot, whose ID starts with 0xFF, is sent as well and ends the
                // upload.
                if (t[0] == 0xFF)
                {
                    break;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads records from the unit over LAN: one header starts the transfer, then each record
        /// comes as two 32-byte packets, and reading stops after the first record whose ID starts
        /// with 0xFF.
        /// </summary>
        private bool LanReceive()
        {
            byte[] t = new byte[8];
            byte hulp;
            int i;
            int j = 0;
            int Speek = 128;      
            LanIntro[0] = 0xED;
            LanIntro[1] = Convert.ToByte('d');
            LanIntro[2] = Convert.ToByte('4');
            LanIntro[3] = 0xA2;
            LanIntro[4] = Convert.ToByte(Speek);
            LanIntro[5] = Convert.ToByte(j);

            // Only one header is sent for the whole read, unlike the per-record headers of
            // LanSend.
            if (!LanSendIntro(LanIntro, 0x10)) return false;

            for (i = 0; i < 256; i++)
            {
                int z;
                // A missing packet ends the read with false; records read so far stay in
                // Form1.DallasButtonVars.
                if (Receive(1000, i))
                {
                    Form1.DallasButtonVars[i].ID = "";
                    for (z = 0; z < 8; z++) t[z] = LanInput[z];
                    Form1.DallasButtonVars[i].ID = ByteArrayToString(t);
                    Form1.DallasButtonVars[i].Adres1 = LanInput[0x8];
                    // Mirrors the upload: addresses 0x53, 0x54 and 0x57 keep the raw output byte,
                    // others go through Globals.glForm1.Converteer, as both action bytes do.
                    if ( Form1.DallasButtonVars[i].Adres1 == 0x53)
                    {
                        Form1.DallasButtonVars[i].Uitgang1 = LanInput[0x9];
                    }
                    else if (Form1.DallasButtonVars[i].Adres1 == 0x54)
                    {
                        Form1.DallasButtonVars[i].Uitgang1 = LanInput[0x9];
                    }
                    else if (Form1.DallasButtonVars[i].Adres1 == 0x57)
                    {
                        Form1.DallasButtonVars[i].Uitgang1 = LanInput[0x9];
                    }
                    else
                    {
                        Form1.DallasButtonVars[i].Uitgang1 = Globals.glForm1.Converteer(LanInput[0x9]);
                    }
                    Form1.DallasButtonVars[i].Actie1 = Globals.glForm1.Converteer(LanInput[0xA]);
                    Form1.DallasButtonVars[i]._41    = LanInput[0xB];
                    Form1.DallasButtonVars[i]._51    = LanInput[0xC];
                    Form1.DallasButtonVars[i]._61    = LanInput[0xD];
                    Form1.DallasButtonVars[i]._71    = LanInput[0xE];
                    Form1.DallasButtonVars[i]._81    = LanInput[0xF];
                    Form1.DallasButtonVars[i].Adres2 = LanInput[0x10];
                    if(Form1.DallasButtonVars[i].Adres2 == 0x53)
                    {
                        Form1.DallasButtonVars[i].Uitgang2 = LanInput[0x11];
                    }
                    else if (Form1.DallasButtonVars[i].Adres2 == 0x54)
                    {
                        Form1.DallasButtonVars[i].Uitgang2 = LanInput[0x11];
                    }
                    else if (Form1.DallasButtonVars[i].Adres2 == 0x57)
                    {
                        Form1.DallasButtonVars[i].Uitgang2 = LanInput[0x11];
                    }
                    else
                    {
                        Form1.DallasButtonVars[i].Uitgang2 = Globals.glForm1.Converteer(LanInput[0x11]);   
                    }
                    Form1.DallasButtonVars[i].Actie2 = Globals.glForm1.Converteer(LanInput[0x12]);
                    Form1.DallasButtonVars[i]._42    = LanInput[0x13];
                    Form1.DallasButtonVars[i]._52    = LanInput[0x14];
                    Form1.DallasButtonVars[i]._62    = LanInput[0x15];
                    Form1.DallasButtonVars[i]._72    = LanInput[0x16];
                    Form1.DallasButtonVars[i]._82    = LanInput[0x17];
                    Form1.DallasButtonVars[i].Name = "";
                    // The first packet's bytes 24–31 hold the first eight name characters; 0xFF
                    // bytes add nothing.
                    for (z = 0x18; z < 0x20; z++)
                    {
                        if (LanInput[z] == 0xFF) Form1.DallasButtonVars[i].Name = Form1.DallasButtonVars[i].Name ?? "";
                        else Form1.DallasButtonVars[i].Name = Form1.DallasButtonVars[i].Name + Convert.ToChar(LanInput[z]);
                    }
                }
                else return false;

                // The second packet starts with the next eight name characters; its remaining
                // bytes are read and ignored.
                if (Receive(1000, i))
                {
                    for (z = 0x0; z < 8; z++)    // ontvangen displayKnop naam
                    {
                       if (LanInput[z] == 0xFF) Form1.DallasButtonVars[i].Name = Form1.DallasButtonVars[i].Name ?? "";
                       else Form1.DallasButtonVars[i].Name = Form1.DallasButtonVars[i].Name + Convert.ToChar(LanInput[z]);
                    }
                    // An all-0xFF name becomes "-", the same placeholder a cleared record gets.
                    if (Form1.DallasButtonVars[i].Name == "") Form1.DallasButtonVars[i].Name = "-";
                    for (z = 0x8; z < 0x20; z++) hulp = LanInput[z];    // reserve overslaan
                    Globals.glForm1.SetStatusBar(i, 256, "Ontvangen");
                    if (t[0] == 0xFF)
                    {
                        break;
                    }
                }
                else return false;
            }
            return true;
        }
        
        /// <summary>
        /// Sends the scan start header and starts the ReceiveCallback2 loop, which keeps receiving
        /// until the scan is stopped.
        /// </summary>
        private void LanScanStart()       // Button scan start
        {
            // Restarts the scan progress bar.
            BarPosition = 0;                    
            LanIntro[0] = 0xED;
            LanIntro[1] = Convert.ToByte('d');
            LanIntro[2] = Convert.ToByte('5');
      
            if (!LanSendIntro(LanIntro, 0x10)) { StatusDefault(); return; }
                       
            Globals.glForm1.mnuReset.Visible = true;         // ook tonen in statusbalk
            
            // Returns at once; each packet is handled on a socket thread in ReceiveCallback2.
            client.BeginReceive(LanInput, 0, 32, 0, new AsyncCallback(ReceiveCallback2), client);
        }
        
        /// <summary>
        /// Sends the stop header and waits in ReceiveCallback2 for the unit's final reply.
        /// </summary>
        private void LanScanStop()          // Button scan stop
        {
            LanIntro[0] = 0xED;
            LanIntro[1] = Convert.ToByte('d');
            LanIntro[2] = Convert.ToByte('6');

            if (!LanSendIntro(LanIntro, 0x10)) { StatusDefault(); return; }
                       
            Globals.glForm1.mnuReset.Visible = true;         // ook tonen in statusbalk
            
            client.BeginReceive(LanInput, 0, 32, 0, new AsyncCallback(ReceiveCallback2), client); // Ontvangst
        }
        
        /// <summary>
        /// Handles one scan packet and, unless the stop reply arrived, starts the next receive on
        /// the same socket, forming the scan loop.
        /// </summary>
        private void ReceiveCallback2(IAsyncResult ar)
        {
            byte[] t = new byte[8];
            int b = 1;
            Globals.glForm1.mnuReset.Visible = false;      // ook tonen in statusbalk
            try
            {
                    Socket client = (Socket)ar.AsyncState;
                    int bytesRead = client.EndReceive(ar);
                
                    if (bytesRead > 0)
                    {
                        if (Form1.code == "d5")
                        {
                            // A first byte other than 0xBB or 0xFF means bytes 1–8 carry an ID;
                            // the other two values only advance the bar.
                            if ((LanInput[0] != 0xBB) && (LanInput[0] != 0xFF))
                            {
                                int z;
                                // The ID is turned into 16 hex characters by ByteArrayToString and
                                // placed by DallasIdVullen on the UI thread.
                                for (z = 0; z < 8; z++) t[z] = LanInput[z + 1];
                                DallasIdVullen(ByteArrayToString(t));
                            }
                            BarPosition++;
                            if (BarPosition > 50) BarPosition = 0;
                            Globals.glForm1.SetStatusBar(BarPosition, 50, "Scanning...");
                        }
                        if (Form1.code == "d6")
                        {
                            // 0xFF is the stop reply: the loop ends, the socket is closed and the
                            // command is cleared.
                            if (LanInput[0] == 0xFF)
                            {
                                b = 0;
                                Globals.glForm1.SetStatusBar(50, 50, "Stop");
                                client.Close();         
                                StatusDefault();
                                return;
                            }
                            // Any other reply while stopping sends the stop header again before
                            // receiving the next packet.
                            if(!LanSendIntro(LanIntro, 0x10))return;
                        }
                        // A zero-byte receive does not re-arm, so the loop ends when the
                        // connection closes.
                        if(b == 1) client.BeginReceive(LanInput, 0, 32, 0, new AsyncCallback(ReceiveCallback2), client);
                    }
                    else
                    {
                        // No data received
                    }
            }
            catch (Exception pe)
            {
                // Errors, such as a receive on a closed socket, end the loop with a message box.
                MessageBox.Show(pe.ToString());
            }
        }
    #endregion

    #region Programmaverloop LAN
        /// <summary>
        /// Sends the first aantal bytes of the header and blocks until SendCallback1 signals; when
        /// the socket is not connected it shows a message in the current language and returns
        /// false.
        /// </summary>
        private bool LanSendIntro(byte[] LanIntro, int aantal)
        {
            if (client.Connected)
            {
                allDone.Reset();
                client.BeginSend(LanIntro, 0, aantal, 0, new AsyncCallback(SendCallback1), client);
                // Waits without a timeout.
                allDone.WaitOne();
                return true; 
            }
            if(Form1.SettingsVars[0].Taal == 1)MessageBox.Show("Geen verbinding met Max200!", "Communicatie", MessageBoxButtons.OK, 
                                             MessageBoxIcon.Hand);
            if(Form1.SettingsVars[0].Taal == 2)MessageBox.Show("Pas de connection!", "Communication", MessageBoxButtons.OK, 
                                             MessageBoxIcon.Hand);
            return false;
        }
        
        /// <summary>
        /// Same blocking send as LanSendIntro but without a connection check; it always returns
        /// true.
        /// </summary>
        private bool LanSendOutput(byte[] LanOutput, int aantal)
        {
            allDone.Reset();
            client.BeginSend(LanOutput, 0, aantal, 0, new AsyncCallback(SendCallback1), client);
            allDone.WaitOne();
            return true;
        }
        
        /// <summary>
        /// Only releases the thread waiting in LanSendIntro or LanSendOutput.
        /// </summary>
        private void SendCallback1(IAsyncResult ar)
        {
            // sluit af
            allDone.Set();
        }
    #endregion

    #region Programmaverloop PORT
        /// <summary>
        /// Opens the port, waits for one byte from the unit and then sends the write command; the
        /// record exchange itself runs in sp_DataReceived under code 'D4'.
        /// </summary>
        public void PortSend(string codes)
        {
            // Cleared first, so any failure below leaves it empty and WriteMax_Click does not
            // disable the screen.
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            // Old bytes are dropped so the handshake read sees only fresh data.
            sp.DiscardInBuffer();
            try
            {
                    // The byte only proves the unit is sending; a 2-second timeout closes the port
                    // and abandons the command.
                    int i = sp.ReadByte();
                    Form1.code = codes;
                    // Form1.code is set before the write so sp_DataReceived already parses the
                    // reply to it.
                    sp.Write("D4");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
                return;
            }
        }

        /// <summary>
        /// Same handshake as PortSend, ending with the read command that sp_DataReceived answers
        /// under code 'd4'.
        /// </summary>
        public void PortReceive(string codes)
        {
            Form1.code = "";
            try
            {
                sp.Open();
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                int i = sp.ReadByte();
                Form1.code = codes;
                sp.Write("d4");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
                return;
            }
        }

        /// <summary>
        /// Same handshake as PortSend for scan start; sp_DataReceived checks the reply under 'd5'
        /// and then switches to 'ButtonScanID'.
        /// </summary>
        public void PortScanStart(string codes)
        {
            Form1.code = "";
            BarPosition = 0;
            try
            {
                sp.Open();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                Form1.code = "";
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message);
                sp.Close();
                Form1.code = "";
                return;
            }
            sp.DiscardInBuffer();
            try
            {
                int i = sp.ReadByte();
                Form1.code = codes;
                sp.Write("d5");
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
                return;
            }
        }

        /// <summary>
        /// Does not open the port, which stays open from scan start; it sets the stop code and
        /// waits for one byte, and the stop exchange runs in sp_DataReceived under 'd6'.
        /// </summary>
        public void PortScanStop(string codes)
        {
            Form1.code = codes;
            BarPosition = 0;
            sp.DiscardInBuffer();
            try
            {
                int i = sp.ReadByte();
            }
            catch (TimeoutException)
            {
                Form1.code = "";
                sp.Close();
                return;
            }
        }

        /// <summary>
        /// Handles serial traffic for whichever command Form1.code names. It runs on the port's
        /// thread and may block for a whole transfer, reading bytes directly with ReadByte.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // While a transfer runs in here, further DataReceived events return at once instead of
            // competing for the same bytes; the finally block releases the guard on every exit
            // path.
            if (System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
            // A longer timeout for the transfer; sp_Disposed restores 2000 ms when the port is
            // closed.
            sp.ReadTimeout = 10000;
            Globals.glForm1.MousePointer("Waitcursor");

            int Speek, waarde;
            byte[] t = new byte[8];
            byte[] hulp = new byte[1];
            
            try
            {
                int i;
                switch (Form1.code)
                {
                    // Bytes arriving with no command running are left unread.
                    case "":
                        Globals.glForm1.MousePointer("Default");
                        break;
                    case "d4":
                        // The first byte must be 100; any other value shows "No Lock" and closes
                        // the port.
                        if (sp.ReadByte() != 100)
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        Globals.glForm1.SetStatusBar(0, 256, "Zoeken");
                        System.Threading.Thread.Sleep(0x64);
                        Speek = 0;       // Speekster  0 - 32767
                        waarde = 128;    // controlByte  HighByte = 128 + Speekster div 256
                        // Sends only the first three control bytes (0xA2, 128, 0), asking for the
                        // table from offset 0.
                        WriteControlByte(0xA2, Convert.ToByte(waarde), Convert.ToByte(Speek), 0, 3);

                        // Each record is 64 bytes in the same layout LanSend builds: 8 ID, 16
                        // fields, 16 name, 24 reserved.
                        for (i = 0; i < 256; i++)
                        {
                            Form1.DallasButtonVars[i].ID = "";
                            int l;
                            // ReadByte returns an int; Convert.ToByte accepts it because a
                            // successful read is 0–255.
                            for (l = 0; l < 8; l++) t[l] = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i].ID = ByteArrayToString(t);
                            Form1.DallasButtonVars[i].Adres1 = Convert.ToByte(sp.ReadByte());
                            // Same raw or converted split for the output byte as in LanReceive.
                            if (Form1.DallasButtonVars[i].Adres1 == 0x53)
                            {
                                Form1.DallasButtonVars[i].Uitgang1 = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.DallasButtonVars[i].Adres1 == 0x54)
                            {
                                Form1.DallasButtonVars[i].Uitgang1 = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.DallasButtonVars[i].Adres1 == 0x57)
                            {
                                Form1.DallasButtonVars[i].Uitgang1 = Convert.ToByte(sp.ReadByte());
                            }
                            else
                            {
                                Form1.DallasButtonVars[i].Uitgang1 = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            }
                            Form1.DallasButtonVars[i].Actie1        = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.DallasButtonVars[i]._41    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._51    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._61    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._71    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._81    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i].Adres2 = Convert.ToByte(sp.ReadByte());
                            if (Form1.DallasButtonVars[i].Adres2 == 0x53)
                            {
                                Form1.DallasButtonVars[i].Uitgang2 = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.DallasButtonVars[i].Adres2 == 0x54)
                            {
                                Form1.DallasButtonVars[i].Uitgang2 = Convert.ToByte(sp.ReadByte());
                            }
                            else if (Form1.DallasButtonVars[i].Adres2 == 0x57)
                            {
                                Form1.DallasButtonVars[i].Uitgang2 = Convert.ToByte(sp.ReadByte());
                            }
                            else
                            {
                                Form1.DallasButtonVars[i].Uitgang2 = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            }
                            Form1.DallasButtonVars[i].Actie2        = Globals.glForm1.Converteer(Convert.ToByte(sp.ReadByte()));
                            Form1.DallasButtonVars[i]._42    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._52    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._62    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._72    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i]._82    = Convert.ToByte(sp.ReadByte());
                            Form1.DallasButtonVars[i].Name = "";
                            int z;
                            // 0xFF bytes add nothing, so a name shorter than 16 characters comes
                            // back without padding.
                            for (z = 0; z < 16; z++)
                            {
                                message = sp.ReadByte();
                                if (message == 0xFF) Form1.DallasButtonVars[i].Name = Form1.DallasButtonVars[i].Name ?? "";
                                else Form1.DallasButtonVars[i].Name = Form1.DallasButtonVars[i].Name + Convert.ToChar(message);
                            }
                            if (Form1.DallasButtonVars[i].Name == "") Form1.DallasButtonVars[i].Name = "-";
                            // The 24 reserved bytes are consumed so the next record starts at its
                            // ID.
                            for (z = 0; z < 24; z++) message = sp.ReadByte();    // reserve overslaan
                            Globals.glForm1.SetStatusBar(i, 256, "Ontvangen");
                            // The first empty slot is read too and ends the transfer.
                            if (t[0] == 0xFF)
                            {
                                break;
                            }
                        }
                        // Closing disposes the port, which raises Disposed; sp_Disposed then
                        // restores the timeout and clears Form1.code through StatusDefault.
                        sp.Close();
                        // ReceiveOK runs on the UI thread because it also redraws the grid through
                        // VulGegevens.
                        this.Invoke(new MethodInvoker(delegate { ReceiveOK(256); }));
                        break;
 
                    case "D4":
                        // The first byte must be 0x44; any other value shows "No Lock" and closes
                        // the port.
                        if (sp.ReadByte() != 0x44)
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        Globals.glForm1.SetStatusBar(0, 256, "Zoeken");
                        System.Threading.Thread.Sleep(0x64);
                        for (i = 0; i < 256; i++)        // seriele uitvoer
                        {
                            int z;
                            Speek = 0;       // Speekster  0 - 32767
                            waarde = 128;    // controlByte  HighByte = 128 + Speekster div 256   (normaal = 128)
                            // Example: slot 10 gives 640, so waarde becomes 128 + 2 = 130 and
                            // Speek 640 − 512 = 128.
                            Speek = i * 64;  // Speekster = selectie * 64 + 32 code + 32 text = 64 bytes per record
                            if (Speek > 255)
                            {
                                waarde = Convert.ToByte(waarde + (Speek / 256));  // highbyte
                                Speek = Speek - (waarde - 128) * 256;                 // lowbyte Speekster
                            }
                            // All four control bytes go out here, the fourth being 0x40, the
                            // record length.
                            WriteControlByte(0xA2, Convert.ToByte(waarde), Convert.ToByte(Speek), 0x40, 4);

                            // Reset per record; StrToByteArray on the next line adds the ID bytes
                            // to the sum.
                            Crc = 0;

                            // The ID string must be 16 hex characters for the 8-byte write below.
                            t = StrToByteArray(Form1.DallasButtonVars[i].ID);

                            sp.Write(t, 0, 8);

                            WriteOneByte(Form1.DallasButtonVars[i].Adres1);
                            AddCrc(Form1.DallasButtonVars[i].Adres1);
                            if (Form1.DallasButtonVars[i].Adres1 == 0x53)
                            {
                                WriteOneByte(Form1.DallasButtonVars[i].Uitgang1);
                                AddCrc(Form1.DallasButtonVars[i].Uitgang1);
                            }
                            else if (Form1.DallasButtonVars[i].Adres1 == 0x54)
                            {
                                WriteOneByte(Form1.DallasButtonVars[i].Uitgang1);
                                AddCrc(Form1.DallasButtonVars[i].Uitgang1);
                            }
                            else if (Form1.DallasButtonVars[i].Adres1 == 0x57)
                            {
                                WriteOneByte(Form1.DallasButtonVars[i].Uitgang1);
                                AddCrc(Form1.DallasButtonVars[i].Uitgang1);
                            }
                            else
                            {
                                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang1].To));
                                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang1].To));
                            }
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie1].To));
                            AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie1].To));
                            WriteOneByte(Form1.DallasButtonVars[i]._41);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._41));
                            WriteOneByte(Form1.DallasButtonVars[i]._51);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._51));
                            WriteOneByte(Form1.DallasButtonVars[i]._61);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._61));
                            WriteOneByte(Form1.DallasButtonVars[i]._71);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._71));
                            WriteOneByte(Form1.DallasButtonVars[i]._81);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._81));
                            WriteOneByte(Form1.DallasButtonVars[i].Adres2);
                            AddCrc(Form1.DallasButtonVars[i].Adres2);
                            if (Form1.DallasButtonVars[i].Adres2 == 0x53)
                            {
                                WriteOneByte(Form1.DallasButtonVars[i].Uitgang2);
                                AddCrc(Form1.DallasButtonVars[i].Uitgang2);
                            }
                            else if (Form1.DallasButtonVars[i].Adres2 == 0x54)
                            {
                                WriteOneByte(Form1.DallasButtonVars[i].Uitgang2);
                                AddCrc(Form1.DallasButtonVars[i].Uitgang2);
                            }
                            else if (Form1.DallasButtonVars[i].Adres2 == 0x57)
                            {
                                WriteOneByte(Form1.DallasButtonVars[i].Uitgang2);
                                AddCrc(Form1.DallasButtonVars[i].Uitgang2);
                            }
                            else
                            {
                                WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang2].To));
                                AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Uitgang2].To));
                            }
                            WriteOneByte(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie2].To));
                            AddCrc(Convert.ToByte(Form1.ConversieVars[Form1.DallasButtonVars[i].Actie2].To));
                            WriteOneByte(Form1.DallasButtonVars[i]._42);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._42));
                            WriteOneByte(Form1.DallasButtonVars[i]._52);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._52));
                            WriteOneByte(Form1.DallasButtonVars[i]._62);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._62));
                            WriteOneByte(Form1.DallasButtonVars[i]._72);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._72));
                            WriteOneByte(Form1.DallasButtonVars[i]._82);
                            AddCrc(Convert.ToByte(Form1.DallasButtonVars[i]._82));
                            // Missing name characters are sent as spaces, keeping the 16-byte name
                            // field full.
                            for (z = 0; z < 16; z++)
                            {
                                try
                                {
                                    sp.Write(Form1.DallasButtonVars[i].Name.Substring(z, 1));
                                    byte[] nr = System.Text.Encoding.ASCII.GetBytes(Form1.DallasButtonVars[i].Name.Substring(z, 1));
                                    AddCrc(nr[0]);
                                }
                                catch (Exception)
                                {
                                    sp.Write(" ");
                                    AddCrc(0x20);
                                }
                            }
                            // Pads the record to 64 bytes with 0xFF.
                            for (z = 0; z < 24; z++)
                            {
                                hulp[0] = 0xFF;
                                sp.Write(hulp, 0, 1);
                                AddCrc(0xFF);
                            }
                            // The unit answers each record with one byte that must equal the sum
                            // built here.
                            message = sp.ReadByte();
                            // On a mismatch the upload stops at this record and reports it; the
                            // close below then resets the command through sp_Disposed.
                            if (message != Crc)
                            {
                                SendNOK(256);
                                MessageBox.Show("CRC error ! \n\nFout opgetreden op regel " + i + ":\n\nMAX CRC = " + message + "\nPC CRC = " + Crc, "Communicatiefout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                sp.Close();
                                return;
                            }
                            Globals.glForm1.SetStatusBar(i, 256, "Versturen");
                            System.Threading.Thread.Sleep(1);

                            // Stops after sending the first empty slot.
                            if (t[0] == 0xFF)
                            {
                                break;
                            }
                        }
                        sp.Close();
                        // Called on the port's thread; EnableAll inside it switches to the UI
                        // thread itself.
                        SendOK(256);
                        break;
                    
                    case "ButtonScanID":
                        // Each packet starts with one byte; 187 and 255 carry no ID and the rest
                        // of the buffer is dropped, as in ReceiveCallback2 for LAN.
                        message = sp.ReadByte();
                        // Otherwise the next eight bytes are an ID, handed to DallasIdVullen.
                        if ((message != Convert.ToInt16(187)) && (message != Convert.ToInt16(255)))
                        {
                            for (i = 0; i < 8; i++) t[i] = Convert.ToByte(sp.ReadByte());
                            DallasIdVullen(ByteArrayToString(t));
                        }
                        else sp.DiscardInBuffer();
                        BarPosition++;
                        if (BarPosition > 50) BarPosition = 0;
                        Globals.glForm1.SetStatusBar(BarPosition, 50, "Scanning...");
                        break;
                    
                    case "d5":
                        // Scan start must be answered with 100; afterwards later events are parsed
                        // as scan packets.
                        if (sp.ReadByte() != 100)
                        {
                            Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "No Lock"; });
                            sp.Close();
                            return;
                        }
                        // Changing the code moves later events to the 'ButtonScanID' case, which
                        // tsBtnScanStop also accepts.
                        Form1.code = "ButtonScanID";
                        break;
                    
                    case "d6":
                        // Repeats the stop command every 5 ms until the unit answers 0xFF; a
                        // ReadByte timeout leaves the loop through the catch below.
                        while (true)
                        {
                            sp.Write("d6");
                            message = sp.ReadByte();
                            if (Convert.ToByte(message) == 0xFF)
                            {
                                Globals.glForm1.SetStatusBar(50, 50, "Stop");
                                break;
                            }
                            System.Threading.Thread.Sleep(0x5);
                        }
                        // Closing raises Disposed, which resets the status and clears Form1.code.
                        sp.Close();
                        break;
                    
                }
            }
            catch(TimeoutException ex)
            {
                // The status text is set through Invoke because this handler runs off the UI
                // thread.
                Globals.glForm1.Invoke((MethodInvoker)delegate { Globals.glForm1.StatusText.Text = "Time-out!"; });
                MessageBox.Show(ex.Message + "\n\n", "MaxTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sp.Close();
            }
            finally
            {
                // Releases the guard taken at the top, including after the early returns above.
                System.Threading.Interlocked.Exchange(ref busy, 0);
            }
        }

        /// <summary>
        /// Runs when the port is closed or disposed: restores the handshake timeout and ends the
        /// command.
        /// </summary>
        private void sp_Disposed(object sender, EventArgs e)
        {
            sp.ReadTimeout = 2000;
            StatusDefault(); 
        }
    #endregion

    #region Hulpprogrammaas
        /// <summary>
        /// Converts a hex string into bytes two characters at a time and adds each byte to Crc.
        /// "0A1B" gives {0x0A, 0x1B}; an odd length makes the last Substring throw.
        /// </summary>
        public byte[] StrToByteArray(string str)
        {
            byte[] retval = new byte[str.Length / 2];
            int j = 0;
            for (int i = 0; i < str.Length; i += 2)
            {
                retval[j] = Convert.ToByte(str.Substring(i, 2), 16);
                // Callers reset Crc just before calling, which is how the ID bytes enter each
                // record's sum.
                AddCrc(retval[j]);
                j++;
            }
            return retval;
        }
        
        /// <summary>
        /// Builds an uppercase hex string with two characters per byte; an empty array returns
        /// null.
        /// </summary>
        public string ByteArrayToString(byte[] b)
        {
            string retval = null;
            int i;
            string hulp;
            
            for(i = 0; i < b.Length; i++)
            {
                // Prefixing "0" and keeping the last two characters pads single digits: 0x0A
                // formats as "0A", 0xAB as "0AB" and yields "AB".
                hulp = string.Format("0{0:X}", b[i]);
                retval = retval + string.Format("0{0:X}", b[i]).Substring(hulp.Length - 0x2, 0x2); 
            }
            return retval;
        }
        
        /// <summary>
        /// Shows a full bar, clears the Max entry of Form1.EditVars[0x18] and re-enables the
        /// screen.
        /// </summary>
        private void SendOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[0x18].Max = 0;
            EnableAll();
        }
        /// <summary>
        /// Shows an empty bar with an error, keeps Max set and re-enables the screen.
        /// </summary>
        private void SendNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[0x18].Max = 1;
            EnableAll();
        }
        
        /// <summary>
        /// After a read, marks the project file as changed, saves it and redraws the grid with the
        /// received records.
        /// </summary>
        private void ReceiveOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(aantal, aantal, "OK !");
            Form1.EditVars[0x18].Max = 0;
            Form1.EditVars[0x18].File = 1;
            Form1.SaveProject();
            EnableAll();
            VulGegevens();
        }
    
        /// <summary>
        /// Does the same as ReceiveOK apart from the status text, so records read before the
        /// failure are still saved and shown.
        /// </summary>
        private void ReceiveNOK(int aantal)
        {
            Globals.glForm1.SetStatusBar(0, aantal, "Error !");
            Form1.EditVars[0x18].Max = 0;
            Form1.EditVars[0x18].File = 1;
            Form1.SaveProject();
            EnableAll();
            VulGegevens();
        }
        
        /// <summary>
        /// Blocks until ReceiveCallback signals one packet of up to 32 bytes in LanInput. It returns
        /// false when no packet arrives within timeOut milliseconds.
        /// </summary>
        public bool Receive(int timeOut, int t)
        {
            // The state carries the socket and the record index into ReceiveCallback.
            DallasKnoppen.StateObject state = new DallasKnoppen.StateObject();
            state.workSocket = client;
            state.teller = t;
            allDone.Reset();                
            client.BeginReceive(LanInput, 0, 32, 0, new AsyncCallback(ReceiveCallback), state);
            // On a timeout the receive stays pending; the caller's false result ends its transfer.
            if (!allDone.WaitOne(timeOut)) return false;
            return true;  
        }
        
        /// <summary>
        /// Completes one receive and signals Receive only when data arrived; an exception or a
        /// zero-byte read leaves Receive to time out.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            int x;
            StateObject state = (StateObject)ar.AsyncState;
            Socket client = state.workSocket;
            
            int bytesRead;
            try
            {
                bytesRead = client.EndReceive(ar);
            }
            catch
            {
                return;
            }
            if (bytesRead > 0) 
            {  
                Console.WriteLine("");
                Console.Write(state.teller + ": ");
                for (x = 0; x < 32; x++)
                {
                    // Each byte prints as three digits: 7 + 1000 = "1007", and Substring(1, 3)
                    // gives "007".
                    Console.Write(Convert.ToString(LanInput[x] + 1000).Substring(1, 3) + " ");
                }
                Console.Write("   END");
                allDone.Set();
            }
        }

        /// <summary>
        /// Writes the first aantal of the four bytes control, highByte, lowByte and nr, one at a
        /// time with 1 ms between them and 2 ms after. With aantal 3, nr is not sent.
        /// </summary>
        public void WriteControlByte(byte control, byte highByte, byte lowByte, byte nr, int aantal)
        {
            byte[] a = new byte[4];

            a[0] = control;
            a[1] = highByte;
            a[2] = lowByte;
            a[3] = nr;

            for (int i = 0; i < aantal; i++)
            {
                sp.Write(a, i, 1);
                System.Threading.Thread.Sleep(1);
            }
            System.Threading.Thread.Sleep(2);
        }

        /// <summary>
        /// Writes a single character to the serial port.
        /// </summary>
        public void WriteOneChar(char c)
        {
            char[] a = new char[1];
            a[0] = c;
            sp.Write(a, 0, 1);
        }

        /// <summary>
        /// Writes a single byte to the serial port; the D4 upload uses it for every field byte.
        /// </summary>
        public void WriteOneByte(byte c)
        {
            byte[] a = new byte[1];
            a[0] = c;
            sp.Write(a, 0, 1);
        }

        /// <summary>
        /// Adds a byte to the 8-bit running sum.
        /// </summary>
        public void AddCrc(byte nr)
        {
            try
            {
              Crc = Crc + nr;
              // Crc and nr are both at most 255 before the add, so one subtraction keeps the sum
              // in range: 250 + 10 = 260 becomes 4.
              if (Crc > 255) Crc = Crc - 256;   
            }
            catch (OverflowException overExc)
            {
                MessageBox.Show("Error: " + overExc.Message);
            }

            // On serial, each call also pauses for the configured delay, which spaces out the
            // bytes of an upload.
            if(Port)System.Threading.Thread.Sleep(Form1.SettingsVars[0].Delay);
        }

        /// <summary>
        /// Ends any command: starts the status bar timer, restores the cursor and clears Form1.code
        /// so the toolbar buttons work again.
        /// </summary>
        public static void StatusDefault()
        {
            Globals.glForm1.SetTimerStatusBar(1000);
            Globals.glForm1.MousePointer("Default");
            Form1.code = "";
        }
    #endregion
        
        /// <summary>
        /// In serial mode, hiding the screen or taking it off the form unhooks the handlers and
        /// closes the shared port, so it does not react to traffic meant for other screens.
        /// Showing it hooks them again.
        /// </summary>
        private void DallasKnoppen_VisibleChanged(object sender, EventArgs e)
        {
            // Only the serial path shares a port; on LAN there is nothing to unhook.
            if (Form1.SettingsVars[0].Com == 0)
            {
                try
                {    
                    // Removing first keeps a single subscription no matter how often visibility or
                    // parent changes.
                    sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                    sp.Disposed -= new EventHandler(sp_Disposed);
                    // Handlers return only while the screen is both visible and on a form.
                    if (Visible && Parent != null)
                    {
                        sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                        sp.Disposed += new EventHandler(sp_Disposed);
                    }
                    else
                        sp.Close();        // overgebrachte poort sluiten
                }
                catch
                {
                }
            }
        }
    }     
}
