/*
 * Sets up the 48-column log list and lays out the clock, firmware, picture, check and temperature
 * tabs.
 */
namespace MaxTool
{
    partial class Form1
    {
        /// <summary>
        /// Columns are added in order, so each hour column is followed by its "30'" column, giving
        /// 48 columns of width 40.
        /// </summary>
        private void InitializeComponentPart5()
        {
            Dbi.WinControl.dbiColumnItem dbiColumnItem1 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem2 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem3 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem4 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem5 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem6 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem7 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem8 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem9 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem10 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem11 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem12 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem13 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem14 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem15 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem16 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem17 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem18 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem19 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem20 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem21 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem22 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem23 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem24 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem25 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem26 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem27 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem28 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem29 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem30 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem31 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem32 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem33 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem34 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem35 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem36 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem37 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem38 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem39 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem40 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem41 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem42 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem43 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem44 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem45 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem46 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem47 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem48 = new Dbi.WinControl.dbiColumnItem();
            dbiColumnItem1.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem1.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Text = "0H";
            dbiColumnItem1.Width = 40;
            dbiColumnItem2.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem2.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Text = "30'";
            dbiColumnItem2.Width = 40;
            dbiColumnItem3.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem3.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Text = "1H";
            dbiColumnItem3.Width = 40;
            dbiColumnItem4.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem4.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Text = "30'";
            dbiColumnItem4.Width = 40;
            dbiColumnItem5.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem5.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem5.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem5.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Text = "2H";
            dbiColumnItem5.Width = 40;
            dbiColumnItem6.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem6.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Text = "30'";
            dbiColumnItem6.Width = 40;
            dbiColumnItem7.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem7.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Text = "3H";
            dbiColumnItem7.Width = 40;
            dbiColumnItem8.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem8.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Text = "30'";
            dbiColumnItem8.Width = 40;
            dbiColumnItem9.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem9.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem9.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem9.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Text = "4H";
            dbiColumnItem9.Width = 40;
            dbiColumnItem10.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem10.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem10.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem10.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Text = "30'";
            dbiColumnItem10.Width = 40;
            dbiColumnItem11.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem11.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem11.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem11.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Text = "5H";
            dbiColumnItem11.Width = 40;
            dbiColumnItem12.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem12.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem12.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem12.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Text = "30'";
            dbiColumnItem12.Width = 40;
            dbiColumnItem13.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem13.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem13.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem13.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem13.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem13.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem13.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem13.Text = "6H";
            dbiColumnItem13.Width = 40;
            dbiColumnItem14.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem14.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem14.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem14.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem14.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem14.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem14.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem14.Text = "30'";
            dbiColumnItem14.Width = 40;
            dbiColumnItem15.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem15.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem15.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem15.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem15.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem15.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem15.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem15.Text = "7H";
            dbiColumnItem15.Width = 40;
            dbiColumnItem16.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem16.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem16.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem16.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem16.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem16.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem16.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem16.Text = "30'";
            dbiColumnItem16.Width = 40;
            dbiColumnItem17.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem17.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem17.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem17.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem17.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem17.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem17.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem17.Text = "8H";
            dbiColumnItem17.Width = 40;
            dbiColumnItem18.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem18.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem18.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem18.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem18.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem18.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem18.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem18.Text = "30'";
            dbiColumnItem18.Width = 40;
            dbiColumnItem19.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem19.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem19.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem19.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem19.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem19.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem19.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem19.Text = "9H";
            dbiColumnItem19.Width = 40;
            dbiColumnItem20.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem20.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem20.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem20.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem20.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem20.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem20.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem20.Text = "30'";
            dbiColumnItem20.Width = 40;
            dbiColumnItem21.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem21.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem21.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem21.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem21.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem21.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem21.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem21.Text = "10H";
            dbiColumnItem21.Width = 40;
            dbiColumnItem22.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem22.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem22.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem22.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem22.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem22.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem22.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem22.Text = "30'";
            dbiColumnItem22.Width = 40;
            dbiColumnItem23.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem23.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem23.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem23.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem23.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem23.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem23.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem23.Text = "11H";
            dbiColumnItem23.Width = 40;
            dbiColumnItem24.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem24.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem24.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem24.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem24.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem24.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem24.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem24.Text = "30'";
            dbiColumnItem24.Width = 40;
            dbiColumnItem25.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem25.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem25.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem25.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem25.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem25.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem25.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem25.Text = "12H";
            dbiColumnItem25.Width = 40;
            dbiColumnItem26.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem26.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem26.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem26.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem26.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem26.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem26.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem26.Text = "30'";
            dbiColumnItem26.Width = 40;
            dbiColumnItem27.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem27.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem27.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem27.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem27.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem27.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem27.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem27.Text = "13H";
            dbiColumnItem27.Width = 40;
            dbiColumnItem28.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem28.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem28.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem28.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem28.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem28.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem28.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem28.Text = "30'";
            dbiColumnItem28.Width = 40;
            dbiColumnItem29.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem29.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem29.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem29.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem29.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem29.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem29.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem29.Text = "14H";
            dbiColumnItem29.Width = 40;
            dbiColumnItem30.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem30.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem30.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem30.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem30.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem30.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem30.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem30.Text = "30'";
            dbiColumnItem30.Width = 40;
            dbiColumnItem31.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem31.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem31.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem31.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem31.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem31.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem31.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem31.Text = "15H";
            dbiColumnItem31.Width = 40;
            dbiColumnItem32.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem32.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem32.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem32.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem32.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem32.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem32.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem32.Text = "30'";
            dbiColumnItem32.Width = 40;
            dbiColumnItem33.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem33.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem33.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem33.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem33.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem33.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem33.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem33.Text = "16H";
            dbiColumnItem33.Width = 40;
            dbiColumnItem34.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem34.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem34.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem34.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem34.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem34.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem34.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem34.Text = "30'";
            dbiColumnItem34.Width = 40;
            dbiColumnItem35.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem35.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem35.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem35.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem35.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem35.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem35.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem35.Text = "17H";
            dbiColumnItem35.Width = 40;
            dbiColumnItem36.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem36.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem36.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem36.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem36.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem36.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem36.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem36.Text = "30'";
            dbiColumnItem36.Width = 40;
            dbiColumnItem37.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem37.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem37.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem37.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem37.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem37.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem37.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem37.Text = "18H";
            dbiColumnItem37.Width = 40;
            dbiColumnItem38.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem38.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem38.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem38.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem38.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem38.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem38.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem38.Text = "30'";
            dbiColumnItem38.Width = 40;
            dbiColumnItem39.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem39.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem39.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem39.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem39.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem39.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem39.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem39.Text = "19H";
            dbiColumnItem39.Width = 40;
            dbiColumnItem40.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem40.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem40.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem40.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem40.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem40.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem40.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem40.Text = "30'";
            dbiColumnItem40.Width = 40;
            dbiColumnItem41.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem41.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem41.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem41.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem41.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem41.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem41.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem41.Text = "20H";
            dbiColumnItem41.Width = 40;
            dbiColumnItem42.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem42.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem42.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem42.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem42.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem42.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem42.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem42.Text = "30'";
            dbiColumnItem42.Width = 40;
            dbiColumnItem43.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem43.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem43.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem43.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem43.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem43.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem43.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem43.Text = "21H";
            dbiColumnItem43.Width = 40;
            dbiColumnItem44.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem44.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem44.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem44.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem44.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem44.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem44.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem44.Text = "30'";
            dbiColumnItem44.Width = 40;
            dbiColumnItem45.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem45.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem45.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem45.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem45.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem45.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem45.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem45.Text = "22H";
            dbiColumnItem45.Width = 40;
            dbiColumnItem46.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem46.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem46.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem46.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem46.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem46.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem46.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem46.Text = "30'";
            dbiColumnItem46.Width = 40;
            dbiColumnItem47.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem47.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem47.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem47.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem47.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem47.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem47.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem47.Text = "23H";
            dbiColumnItem47.Width = 40;
            dbiColumnItem48.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem48.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem48.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem48.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem48.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem48.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem48.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem48.Text = "30'";
            dbiColumnItem48.Width = 40;
            this.dbiListLdrLog.Columns.Add(dbiColumnItem1);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem2);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem3);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem4);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem5);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem6);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem7);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem8);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem9);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem10);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem11);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem12);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem13);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem14);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem15);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem16);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem17);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem18);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem19);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem20);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem21);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem22);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem23);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem24);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem25);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem26);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem27);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem28);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem29);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem30);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem31);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem32);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem33);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem34);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem35);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem36);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem37);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem38);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem39);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem40);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem41);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem42);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem43);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem44);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem45);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem46);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem47);
            this.dbiListLdrLog.Columns.Add(dbiColumnItem48);
            this.dbiListLdrLog.DisplayTitle = false;
            this.dbiListLdrLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dbiListLdrLog.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListLdrLog.HeaderBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListLdrLog.HeaderBorder = Dbi.enumBorderType.Left | Dbi.enumBorderType.Top | Dbi.enumBorderType.Right;
            this.dbiListLdrLog.HeaderFillType = Dbi.enumFillType.HorizontalEndMed;
            this.dbiListLdrLog.HeaderFont = new System.Drawing.Font("Lucida Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListLdrLog.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListLdrLog.HeaderHeight = 25;
            this.dbiListLdrLog.HeaderStyle = Dbi.WinControl.enumStyle.MicrosoftOutlook;
            this.dbiListLdrLog.Location = new System.Drawing.Point(134, 19);
            this.dbiListLdrLog.Name = "dbiListLdrLog";
            this.dbiListLdrLog.SelectedBackColor = System.Drawing.Color.PowderBlue;
            this.dbiListLdrLog.SelectedBorder = Dbi.enumBorderType.Left | Dbi.enumBorderType.Top | Dbi.enumBorderType.Right;
            this.dbiListLdrLog.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListLdrLog.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListLdrLog.Size = new System.Drawing.Size(472, 193);
            this.dbiListLdrLog.TabIndex = 23;
            // 
            // grbLdrScanning
            // 
            this.grbLdrScanning.Controls.Add(this.lblLdrActueel);
            this.grbLdrScanning.Controls.Add(this.lblDiagLdrScanning);
            this.grbLdrScanning.Controls.Add(this.lblLdrMax);
            this.grbLdrScanning.Controls.Add(this.lblLdrMin);
            this.grbLdrScanning.Controls.Add(this.lblLdrMaxValue);
            this.grbLdrScanning.Controls.Add(this.lblLdrMinValue);
            this.grbLdrScanning.Controls.Add(this.lblLdrValue);
            this.grbLdrScanning.Controls.Add(this.btnStopLdrReset);
            this.grbLdrScanning.Controls.Add(this.btnStopLdr);
            this.grbLdrScanning.Controls.Add(this.btnStartLdr);
            this.grbLdrScanning.Location = new System.Drawing.Point(24, 16);
            this.grbLdrScanning.Name = "grbLdrScanning";
            this.grbLdrScanning.Size = new System.Drawing.Size(620, 230);
            this.grbLdrScanning.TabIndex = 10;
            this.grbLdrScanning.TabStop = false;
            this.grbLdrScanning.Text = "Scanning actuele lichtsterkte:";
            // 
            // lblLdrActueel
            // 
            this.lblLdrActueel.Location = new System.Drawing.Point(116, 103);
            this.lblLdrActueel.Name = "lblLdrActueel";
            this.lblLdrActueel.Size = new System.Drawing.Size(130, 13);
            this.lblLdrActueel.TabIndex = 8;
            this.lblLdrActueel.Text = "Actuele waarde:";
            this.lblLdrActueel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.grbClockAfwijking);
            this.tabPage8.Controls.Add(this.grbClock);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(680, 519);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "diagklok";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // grbClockAfwijking
            // 
            this.grbClockAfwijking.Controls.Add(this.lblClockCor);
            this.grbClockAfwijking.Controls.Add(this.lblClockPlus);
            this.grbClockAfwijking.Controls.Add(this.lblClockMin);
            this.grbClockAfwijking.Controls.Add(this.btnWriteClockCor);
            this.grbClockAfwijking.Controls.Add(this.btnReadClockCor);
            this.grbClockAfwijking.Controls.Add(this.cmbClockMin);
            this.grbClockAfwijking.Controls.Add(this.cmbClockPlus);
            this.grbClockAfwijking.Location = new System.Drawing.Point(24, 216);
            this.grbClockAfwijking.Name = "grbClockAfwijking";
            this.grbClockAfwijking.Size = new System.Drawing.Size(620, 200);
            this.grbClockAfwijking.TabIndex = 1;
            this.grbClockAfwijking.TabStop = false;
            this.grbClockAfwijking.Text = "Klok correctie:";
            // 
            // lblClockCor
            // 
            this.lblClockCor.AutoSize = true;
            this.lblClockCor.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblClockCor.Location = new System.Drawing.Point(20, 28);
            this.lblClockCor.Name = "lblClockCor";
            this.lblClockCor.Size = new System.Drawing.Size(420, 26);
            this.lblClockCor.TabIndex = 0;
            this.lblClockCor.Text = "Indien de klok zou afwijken kan een klok correctie ingelast worden. \nDeze correctie zal dan gebeuren elke zondag om 1h30 \'s nachts.";
            // 
            // lblClockPlus
            // 
            this.lblClockPlus.AutoSize = true;
            this.lblClockPlus.Enabled = false;
            this.lblClockPlus.Location = new System.Drawing.Point(112, 83);
            this.lblClockPlus.Name = "lblClockPlus";
            this.lblClockPlus.Size = new System.Drawing.Size(72, 13);
            this.lblClockPlus.TabIndex = 2;
            this.lblClockPlus.Text = "sec. bijtellen";
            // 
            // lblClockMin
            // 
            this.lblClockMin.AutoSize = true;
            this.lblClockMin.Enabled = false;
            this.lblClockMin.Location = new System.Drawing.Point(112, 115);
            this.lblClockMin.Name = "lblClockMin";
            this.lblClockMin.Size = new System.Drawing.Size(78, 13);
            this.lblClockMin.TabIndex = 4;
            this.lblClockMin.Text = "sec. aftrekken";
            // 
            // btnWriteClockCor
            // 
            this.btnWriteClockCor.Enabled = false;
            this.btnWriteClockCor.Location = new System.Drawing.Point(184, 155);
            this.btnWriteClockCor.Name = "btnWriteClockCor";
            this.btnWriteClockCor.Size = new System.Drawing.Size(150, 23);
            this.btnWriteClockCor.TabIndex = 6;
            this.btnWriteClockCor.Text = "Versturen correctie";
            this.btnWriteClockCor.UseVisualStyleBackColor = true;
            this.btnWriteClockCor.Click += new System.EventHandler(this.btnWriteClockCor_Click);
            // 
            // btnReadClockCor
            // 
            this.btnReadClockCor.Location = new System.Drawing.Point(24, 155);
            this.btnReadClockCor.Name = "btnReadClockCor";
            this.btnReadClockCor.Size = new System.Drawing.Size(150, 23);
            this.btnReadClockCor.TabIndex = 5;
            this.btnReadClockCor.Text = "Inlezen correctie";
            this.btnReadClockCor.UseVisualStyleBackColor = true;
            this.btnReadClockCor.Click += new System.EventHandler(this.btnReadClockCor_Click);
            // 
            // cmbClockMin
            // 
            this.cmbClockMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClockMin.Enabled = false;
            this.cmbClockMin.FormattingEnabled = true;
            this.cmbClockMin.Location = new System.Drawing.Point(24, 112);
            this.cmbClockMin.Name = "cmbClockMin";
            this.cmbClockMin.Size = new System.Drawing.Size(80, 21);
            this.cmbClockMin.TabIndex = 3;
            // 
            // cmbClockPlus
            // 
            this.cmbClockPlus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClockPlus.Enabled = false;
            this.cmbClockPlus.FormattingEnabled = true;
            this.cmbClockPlus.Location = new System.Drawing.Point(24, 80);
            this.cmbClockPlus.Name = "cmbClockPlus";
            this.cmbClockPlus.Size = new System.Drawing.Size(80, 21);
            this.cmbClockPlus.TabIndex = 1;
            // 
            // grbClock
            // 
            this.grbClock.Controls.Add(this.lblDiagCurrentTime);
            this.grbClock.Controls.Add(this.dtpDiagCurrentClock);
            this.grbClock.Controls.Add(this.dtpDiagCurrentDate);
            this.grbClock.Controls.Add(this.btnDiagWriteClock);
            this.grbClock.Controls.Add(this.lblDiagMaxTime);
            this.grbClock.Controls.Add(this.dtpDiagMaxClock);
            this.grbClock.Controls.Add(this.dtpDiagMaxDate);
            this.grbClock.Controls.Add(this.btnDiagReadClock);
            this.grbClock.Location = new System.Drawing.Point(24, 16);
            this.grbClock.Name = "grbClock";
            this.grbClock.Size = new System.Drawing.Size(620, 180);
            this.grbClock.TabIndex = 0;
            this.grbClock.TabStop = false;
            this.grbClock.Text = "Tijd en datum instelling:";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.btnFirmwareOpvragen);
            this.tabPage9.Controls.Add(this.lblFirmwareDatum);
            this.tabPage9.Controls.Add(this.lblFirmwareVersie);
            this.tabPage9.Controls.Add(this.lblFirmwareDatumX);
            this.tabPage9.Controls.Add(this.lblFirmwareVersieX);
            this.tabPage9.Controls.Add(this.lblFirmwareVersieTitel);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(680, 519);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "diagversie";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // btnFirmwareOpvragen
            // 
            this.btnFirmwareOpvragen.Location = new System.Drawing.Point(130, 150);
            this.btnFirmwareOpvragen.Name = "btnFirmwareOpvragen";
            this.btnFirmwareOpvragen.Size = new System.Drawing.Size(100, 23);
            this.btnFirmwareOpvragen.TabIndex = 5;
            this.btnFirmwareOpvragen.Text = "Opvragen";
            this.btnFirmwareOpvragen.UseVisualStyleBackColor = true;
            this.btnFirmwareOpvragen.Click += new System.EventHandler(this.btnFirmwareOpvragen_Click);
            // 
            // lblFirmwareDatum
            // 
            this.lblFirmwareDatum.Location = new System.Drawing.Point(40, 110);
            this.lblFirmwareDatum.Name = "lblFirmwareDatum";
            this.lblFirmwareDatum.Size = new System.Drawing.Size(80, 20);
            this.lblFirmwareDatum.TabIndex = 3;
            this.lblFirmwareDatum.Text = "Datum:";
            this.lblFirmwareDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFirmwareVersie
            // 
            this.lblFirmwareVersie.Location = new System.Drawing.Point(40, 80);
            this.lblFirmwareVersie.Name = "lblFirmwareVersie";
            this.lblFirmwareVersie.Size = new System.Drawing.Size(80, 20);
            this.lblFirmwareVersie.TabIndex = 1;
            this.lblFirmwareVersie.Text = "Versie:";
            this.lblFirmwareVersie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFirmwareDatumX
            // 
            this.lblFirmwareDatumX.BackColor = System.Drawing.Color.White;
            this.lblFirmwareDatumX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFirmwareDatumX.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblFirmwareDatumX.Location = new System.Drawing.Point(130, 110);
            this.lblFirmwareDatumX.Name = "lblFirmwareDatumX";
            this.lblFirmwareDatumX.Size = new System.Drawing.Size(200, 20);
            this.lblFirmwareDatumX.TabIndex = 4;
            this.lblFirmwareDatumX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFirmwareVersieX
            // 
            this.lblFirmwareVersieX.BackColor = System.Drawing.Color.White;
            this.lblFirmwareVersieX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFirmwareVersieX.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblFirmwareVersieX.Location = new System.Drawing.Point(130, 80);
            this.lblFirmwareVersieX.Name = "lblFirmwareVersieX";
            this.lblFirmwareVersieX.Size = new System.Drawing.Size(200, 20);
            this.lblFirmwareVersieX.TabIndex = 2;
            this.lblFirmwareVersieX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFirmwareVersieTitel
            // 
            this.lblFirmwareVersieTitel.AutoSize = true;
            this.lblFirmwareVersieTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmwareVersieTitel.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblFirmwareVersieTitel.Location = new System.Drawing.Point(40, 40);
            this.lblFirmwareVersieTitel.Name = "lblFirmwareVersieTitel";
            this.lblFirmwareVersieTitel.Size = new System.Drawing.Size(112, 16);
            this.lblFirmwareVersieTitel.TabIndex = 0;
            this.lblFirmwareVersieTitel.Text = "Firmware versie";
            // 
            // tabPage10
            // 
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(680, 519);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "leeg";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.pictureBox2);
            this.tabPage11.Controls.Add(this.pictureBox1);
            this.tabPage11.Controls.Add(this.btnWriteZallanix);
            this.tabPage11.Controls.Add(this.btnReadZallanix);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(680, 519);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "zallanix";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(344, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(300, 300);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MaxTool.Properties.Resources.Zallanix;
            this.pictureBox1.Location = new System.Drawing.Point(24, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 300);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // btnWriteZallanix
            // 
            this.btnWriteZallanix.Location = new System.Drawing.Point(130, 344);
            this.btnWriteZallanix.Name = "btnWriteZallanix";
            this.btnWriteZallanix.Size = new System.Drawing.Size(100, 23);
            this.btnWriteZallanix.TabIndex = 1;
            this.btnWriteZallanix.Text = "Versturen";
            this.btnWriteZallanix.UseVisualStyleBackColor = true;
            this.btnWriteZallanix.Click += new System.EventHandler(this.btnWriteZallanix_Click);
            // 
            // btnReadZallanix
            // 
            this.btnReadZallanix.Location = new System.Drawing.Point(24, 344);
            this.btnReadZallanix.Name = "btnReadZallanix";
            this.btnReadZallanix.Size = new System.Drawing.Size(100, 23);
            this.btnReadZallanix.TabIndex = 0;
            this.btnReadZallanix.Text = "Inlezen";
            this.btnReadZallanix.UseVisualStyleBackColor = true;
            this.btnReadZallanix.Click += new System.EventHandler(this.btnReadZallanix_Click);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.grbControle2);
            this.tabPage12.Controls.Add(this.grbControle1);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(680, 519);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "controle";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // grbControle2
            // 
            this.grbControle2.Controls.Add(this.btnCtrlBewaarAls);
            this.grbControle2.Controls.Add(this.btnCtrlBewaar);
            this.grbControle2.Location = new System.Drawing.Point(24, 176);
            this.grbControle2.Name = "grbControle2";
            this.grbControle2.Size = new System.Drawing.Size(620, 70);
            this.grbControle2.TabIndex = 1;
            this.grbControle2.TabStop = false;
            this.grbControle2.Text = "Bewaren";
            // 
            // btnCtrlBewaarAls
            // 
            this.btnCtrlBewaarAls.Location = new System.Drawing.Point(180, 28);
            this.btnCtrlBewaarAls.Name = "btnCtrlBewaarAls";
            this.btnCtrlBewaarAls.Size = new System.Drawing.Size(150, 23);
            this.btnCtrlBewaarAls.TabIndex = 1;
            this.btnCtrlBewaarAls.Text = "Bewaren als";
            this.btnCtrlBewaarAls.UseVisualStyleBackColor = true;
            // 
            // btnCtrlBewaar
            // 
            this.btnCtrlBewaar.Location = new System.Drawing.Point(20, 28);
            this.btnCtrlBewaar.Name = "btnCtrlBewaar";
            this.btnCtrlBewaar.Size = new System.Drawing.Size(150, 23);
            this.btnCtrlBewaar.TabIndex = 0;
            this.btnCtrlBewaar.Text = "Bewaren";
            this.btnCtrlBewaar.UseVisualStyleBackColor = true;
            // 
            // grbControle1
            // 
            this.grbControle1.Controls.Add(this.button3);
            this.grbControle1.Controls.Add(this.btnControleConfiguratie);
            this.grbControle1.Controls.Add(this.lblControleDrukknoppen);
            this.grbControle1.Controls.Add(this.lblControleConfiguratie);
            this.grbControle1.Location = new System.Drawing.Point(24, 16);
            this.grbControle1.Name = "grbControle1";
            this.grbControle1.Size = new System.Drawing.Size(620, 140);
            this.grbControle1.TabIndex = 0;
            this.grbControle1.TabStop = false;
            this.grbControle1.Text = "Controle";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(180, 78);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "Controleren";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // btnControleConfiguratie
            // 
            this.btnControleConfiguratie.Location = new System.Drawing.Point(180, 38);
            this.btnControleConfiguratie.Name = "btnControleConfiguratie";
            this.btnControleConfiguratie.Size = new System.Drawing.Size(150, 23);
            this.btnControleConfiguratie.TabIndex = 1;
            this.btnControleConfiguratie.Text = "Controleren";
            this.btnControleConfiguratie.UseVisualStyleBackColor = true;
            // 
            // lblControleDrukknoppen
            // 
            this.lblControleDrukknoppen.Location = new System.Drawing.Point(20, 83);
            this.lblControleDrukknoppen.Name = "lblControleDrukknoppen";
            this.lblControleDrukknoppen.Size = new System.Drawing.Size(150, 13);
            this.lblControleDrukknoppen.TabIndex = 2;
            this.lblControleDrukknoppen.Text = "Drukknoppen:";
            // 
            // lblControleConfiguratie
            // 
            this.lblControleConfiguratie.Location = new System.Drawing.Point(20, 43);
            this.lblControleConfiguratie.Name = "lblControleConfiguratie";
            this.lblControleConfiguratie.Size = new System.Drawing.Size(150, 13);
            this.lblControleConfiguratie.TabIndex = 0;
            this.lblControleConfiguratie.Text = "Configuratie:";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.grbTempActie);
            this.tabPage13.Controls.Add(this.lblAdresTemp);
            this.tabPage13.Controls.Add(this.lblTempRuimte);
            this.tabPage13.Controls.Add(this.cmbTempRuimte);
            this.tabPage13.Controls.Add(this.tsTemperature);
            this.tabPage13.Controls.Add(this.grbTempDagen);
            this.tabPage13.Controls.Add(this.grbTemp);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(680, 519);
            this.tabPage13.TabIndex = 12;
            this.tabPage13.Text = "temperatuur";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // grbTempActie
            // 
            this.grbTempActie.Controls.Add(this.lblTemp2);
            this.grbTempActie.Controls.Add(this.lblTemp3);
            this.grbTempActie.Controls.Add(this.btnTempBasis);
            this.grbTempActie.Controls.Add(this.lblTempActueel);
            this.grbTempActie.Controls.Add(this.lblTemp1);
            this.grbTempActie.Controls.Add(this.cmbTempAfwijking);
            this.grbTempActie.Location = new System.Drawing.Point(32, 368);
            this.grbTempActie.Name = "grbTempActie";
            this.grbTempActie.Size = new System.Drawing.Size(594, 112);
            this.grbTempActie.TabIndex = 3;
            this.grbTempActie.TabStop = false;
            // 
            // lblTemp2
            // 
            this.lblTemp2.Location = new System.Drawing.Point(16, 52);
            this.lblTemp2.Name = "lblTemp2";
            this.lblTemp2.Size = new System.Drawing.Size(140, 20);
            this.lblTemp2.TabIndex = 2;
            this.lblTemp2.Text = "Afwijking opvragen:";
            this.lblTemp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemp3
            // 
            this.lblTemp3.Location = new System.Drawing.Point(16, 80);
            this.lblTemp3.Name = "lblTemp3";
            this.lblTemp3.Size = new System.Drawing.Size(140, 20);
            this.lblTemp3.TabIndex = 4;
            this.lblTemp3.Text = "Basisinstelling:";
            this.lblTemp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTempBasis
            // 
            this.btnTempBasis.Location = new System.Drawing.Point(160, 79);
            this.btnTempBasis.Name = "btnTempBasis";
            this.btnTempBasis.Size = new System.Drawing.Size(80, 23);
            this.btnTempBasis.TabIndex = 5;
            this.btnTempBasis.Text = "Opvragen";
            this.btnTempBasis.UseVisualStyleBackColor = true;
            // 
            // lblTempActueel
            // 
            this.lblTempActueel.BackColor = System.Drawing.Color.White;
            this.lblTempActueel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTempActueel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempActueel.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTempActueel.Location = new System.Drawing.Point(160, 22);
            this.lblTempActueel.Name = "lblTempActueel";
            this.lblTempActueel.Size = new System.Drawing.Size(80, 20);
            this.lblTempActueel.TabIndex = 1;
            this.lblTempActueel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTemp1
            // 
            this.lblTemp1.Location = new System.Drawing.Point(16, 22);
            this.lblTemp1.Name = "lblTemp1";
            this.lblTemp1.Size = new System.Drawing.Size(140, 20);
            this.lblTemp1.TabIndex = 0;
            this.lblTemp1.Text = "Actuele temperatuur:";
            this.lblTemp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTempAfwijking
            // 
            this.cmbTempAfwijking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTempAfwijking.FormattingEnabled = true;
            this.cmbTempAfwijking.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"});
            this.cmbTempAfwijking.Location = new System.Drawing.Point(160, 52);
            this.cmbTempAfwijking.Name = "cmbTempAfwijking";
            this.cmbTempAfwijking.Size = new System.Drawing.Size(80, 21);
            this.cmbTempAfwijking.TabIndex = 3;
            // 
            // lblAdresTemp
            // 
            this.lblAdresTemp.AutoSize = true;
            this.lblAdresTemp.Location = new System.Drawing.Point(330, 40);
            this.lblAdresTemp.Name = "lblAdresTemp";
            this.lblAdresTemp.Size = new System.Drawing.Size(13, 13);
            this.lblAdresTemp.TabIndex = 2;
            this.lblAdresTemp.Text = "0";
            this.lblAdresTemp.Visible = false;
            // 
            // lblTempRuimte
            // 
            this.lblTempRuimte.AutoSize = true;
            this.lblTempRuimte.Location = new System.Drawing.Point(32, 40);
            this.lblTempRuimte.Name = "lblTempRuimte";
            this.lblTempRuimte.Size = new System.Drawing.Size(44, 13);
            this.lblTempRuimte.TabIndex = 0;
            this.lblTempRuimte.Text = "Ruimte:";
            // 
            // cmbTempRuimte
            // 
            this.cmbTempRuimte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTempRuimte.FormattingEnabled = true;
            this.cmbTempRuimte.Location = new System.Drawing.Point(100, 37);
            this.cmbTempRuimte.Name = "cmbTempRuimte";
            this.cmbTempRuimte.Size = new System.Drawing.Size(200, 21);
            this.cmbTempRuimte.TabIndex = 1;
            // 
            // tsTemperature
            // 
            this.tsTemperature.BackColor = System.Drawing.Color.Transparent;
            this.tsTemperature.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsTemperature.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTemperature.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadTempTSButton,
            this.WriteTempTSButton});
            this.tsTemperature.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsTemperature.Location = new System.Drawing.Point(0, 494);
            this.tsTemperature.Name = "tsTemperature";
            this.tsTemperature.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsTemperature.Size = new System.Drawing.Size(680, 25);
            this.tsTemperature.TabIndex = 6;
        }
    }
}
