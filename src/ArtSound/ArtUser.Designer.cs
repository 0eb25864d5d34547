using System.Windows.Forms;
namespace MaxTool.ArtSound
{
    partial class ArtUser
    {
        System.ComponentModel.IContainer components = null;
  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Onderdelen uit klasse

        private System.Windows.Forms.Label lblTitel;
        private Dbi.WinControl.Label.dbiLabel[] LblRuimte = new Dbi.WinControl.Label.dbiLabel[4];
        private Button[] BtnOn = new Button[4];
        private Button[] BtnOff = new Button[4];
        private ListBox[] LbVol = new ListBox[4];
        private ListBox[] LbBron = new ListBox[4];
        private byte[] b = new byte[9];
        private byte[] sp_commando = new byte[2];

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Klasseconstructor met seriele poort
        /// 
        /// </summary>
        /// <param name="poort"></param>
        public ArtUser(System.IO.Ports.SerialPort poort)
        {
            sp = poort;
            InitializeComponent();
            MakeForm();
        }
        public ArtUser()
        {
            InitializeComponent();
            MakeForm();
        }
        /// <summary>
        /// Creeert dynamisch alle formcomponenten die nodig zijn om het control gebruikersvriendelijk te maken 
        /// Onderstaande componenten worden gebruikt:
        /// 
        /// labels:     dbi-label
        /// 
        /// buttons:    button
        /// 
        /// listbox:    listbox
        /// 
        /// 
        /// </summary>
        private void MakeForm()
        {
            if (Form1.SettingsVars[0].Taal == 1)
            {
                lblTitel.Text = "Bediening ArtSound Audio";
            }
            if (Form1.SettingsVars[0].Taal == 2)
            {
                lblTitel.Text = "Opération Audio ArtSound";
            }

            change = 0;
            int y = 0;

            for (int i = 0; i < 4; i++)
            {
                Dbi.WinControl.Label.dbiLabel label = new Dbi.WinControl.Label.dbiLabel();
                Button buttonOn = new Button();
                Button buttonOff = new Button();
                Label LblVol = new Label();
                ListBox lbVol = new ListBox();
                Label LblBron = new Label();
                ListBox lbBron = new ListBox();
                Panel panel = new Panel();

                label.Top = 100;
                label.Left = 30 + y;
                label.Width = 140;
                label.Height = 20;
                label.BackColor = System.Drawing.Color.FromArgb(255, 215, 103);
                label.BackColorTo = System.Drawing.Color.White;
                label.BorderType = Dbi.enumBorderType.Raised;
                label.FillType = Dbi.enumFillType.Horizontal;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label.Text = Form1.ArtSoundVars[i].Name;

                buttonOn.Top = 130;
                buttonOn.Left = 50 + y;
                buttonOn.Width = 100;
                buttonOn.Height = 30;
                buttonOn.Text = "On";
                buttonOn.BackColor = System.Drawing.Color.PaleGreen;
                buttonOn.Tag = i;

                buttonOff.Top = 170;
                buttonOff.Left = 50 + y;
                buttonOff.Width = 100;
                buttonOff.Height = 30;
                buttonOff.Text = "Off";
                buttonOff.BackColor = System.Drawing.Color.LightCoral;
                buttonOff.Tag = i;

                LblVol.Top = 210;
                LblVol.Left = 70 + y;
                LblVol.Width = 60;
                LblVol.Height = 14;
                LblVol.Text = "Volume";

                lbVol.Top = 230;
                lbVol.Left = 70 + y;
                lbVol.Width = 60;
                lbVol.Height = 100;
                lbVol.Tag = i;
                for (int x = 0; x < 20; x++) lbVol.Items.Add((int)x * 5);

                LblBron.Top = 340;
                LblBron.Left = 70 + y;
                LblBron.Width = 60;
                LblBron.Height = 14;
                LblBron.Text = "Source";

                lbBron.Top = 360;
                lbBron.Left = 40 + y;
                lbBron.Width = 120;
                lbBron.Height = 100;
                lbBron.Tag = i;
                for (int x = 4; x < 11; x++) lbBron.Items.Add(Form1.ArtSoundVars[x].Name);

                panel.Top = 120;
                panel.Left = 30 + y;
                panel.Width = 140;
                panel.Height = 350;
                panel.BorderStyle = BorderStyle.FixedSingle;

                buttonOn.Click += btnOn_Click;
                buttonOff.Click += btnOff_Click;
                lbVol.SelectedValueChanged += lbVol_SelectedValueChanged;
                lbBron.SelectedValueChanged += lbBron_SelectedValueChanged;

                BtnOn[i] = buttonOn;
                BtnOff[i] = buttonOff;
                LbVol[i] = lbVol;
                LbBron[i] = lbBron;

                this.Controls.Add(label);
                this.Controls.Add(buttonOn);
                this.Controls.Add(buttonOff);
                this.Controls.Add(LblVol);
                this.Controls.Add(lbVol);
                this.Controls.Add(LblBron);
                this.Controls.Add(lbBron);
                this.Controls.Add(panel);
                y = y + 160;
            }
        }

        #endregion
    }
}
