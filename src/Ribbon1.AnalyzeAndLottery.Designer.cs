namespace GalmeNo
{
    using Microsoft.Office.Tools.Ribbon;
    using System;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class Ribbon1 : OfficeRibbon
    {
        /// <summary>
        /// Fills Level with 1 to 85 and Timer with 1 to 10, then resumes layout for every tab,
        /// group and box.
        /// </summary>
        private void InitializeAnalyzeAndLottery()
        { 
            RibbonDropDownItem ribbonDropDownItem1 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem2 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem3 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem4 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem5 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem6 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem7 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem8 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem9 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem10 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem11 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem12 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem13 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem14 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem15 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem16 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem17 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem18 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem19 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem20 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem21 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem22 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem23 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem24 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem25 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem26 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem27 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem28 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem29 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem30 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem31 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem32 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem33 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem34 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem35 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem36 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem37 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem38 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem39 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem40 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem41 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem42 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem43 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem44 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem45 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem46 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem47 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem48 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem49 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem50 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem51 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem52 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem53 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem54 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem55 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem56 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem57 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem58 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem59 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem60 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem61 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem62 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem63 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem64 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem65 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem66 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem67 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem68 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem69 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem70 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem71 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem72 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem73 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem74 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem75 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem76 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem77 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem78 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem79 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem80 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem81 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem82 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem83 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem84 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem85 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem86 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem87 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem88 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem89 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem90 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem91 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem92 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem93 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem94 = new RibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItem95 = new RibbonDropDownItem();
            ribbonDropDownItem1.Label = "1";
            ribbonDropDownItem2.Label = "2";
            ribbonDropDownItem3.Label = "3";
            ribbonDropDownItem4.Label = "4";
            ribbonDropDownItem5.Label = "5";
            ribbonDropDownItem6.Label = "6";
            ribbonDropDownItem7.Label = "7";
            ribbonDropDownItem8.Label = "8";
            ribbonDropDownItem9.Label = "9";
            ribbonDropDownItem10.Label = "10";
            ribbonDropDownItem11.Label = "11";
            ribbonDropDownItem12.Label = "12";
            ribbonDropDownItem13.Label = "13";
            ribbonDropDownItem14.Label = "14";
            ribbonDropDownItem15.Label = "15";
            ribbonDropDownItem16.Label = "16";
            ribbonDropDownItem17.Label = "17";
            ribbonDropDownItem18.Label = "18";
            ribbonDropDownItem19.Label = "19";
            ribbonDropDownItem20.Label = "20";
            ribbonDropDownItem21.Label = "21";
            ribbonDropDownItem22.Label = "22";
            ribbonDropDownItem23.Label = "23";
            ribbonDropDownItem24.Label = "24";
            ribbonDropDownItem25.Label = "25";
            ribbonDropDownItem26.Label = "26";
            ribbonDropDownItem27.Label = "27";
            ribbonDropDownItem28.Label = "28";
            ribbonDropDownItem29.Label = "29";
            ribbonDropDownItem30.Label = "30";
            ribbonDropDownItem31.Label = "31";
            ribbonDropDownItem32.Label = "32";
            ribbonDropDownItem33.Label = "33";
            ribbonDropDownItem34.Label = "34";
            ribbonDropDownItem35.Label = "35";
            ribbonDropDownItem36.Label = "36";
            ribbonDropDownItem37.Label = "37";
            ribbonDropDownItem38.Label = "38";
            ribbonDropDownItem39.Label = "39";
            ribbonDropDownItem40.Label = "40";
            ribbonDropDownItem41.Label = "41";
            ribbonDropDownItem42.Label = "42";
            ribbonDropDownItem43.Label = "43";
            ribbonDropDownItem44.Label = "44";
            ribbonDropDownItem45.Label = "45";
            ribbonDropDownItem46.Label = "46";
            ribbonDropDownItem47.Label = "47";
            ribbonDropDownItem48.Label = "48";
            ribbonDropDownItem49.Label = "49";
            ribbonDropDownItem50.Label = "50";
            ribbonDropDownItem51.Label = "51";
            ribbonDropDownItem52.Label = "52";
            ribbonDropDownItem53.Label = "53";
            ribbonDropDownItem54.Label = "54";
            ribbonDropDownItem55.Label = "55";
            ribbonDropDownItem56.Label = "56";
            ribbonDropDownItem57.Label = "57";
            ribbonDropDownItem58.Label = "58";
            ribbonDropDownItem59.Label = "59";
            ribbonDropDownItem60.Label = "60";
            ribbonDropDownItem61.Label = "61";
            ribbonDropDownItem62.Label = "62";
            ribbonDropDownItem63.Label = "63";
            ribbonDropDownItem64.Label = "64";
            ribbonDropDownItem65.Label = "65";
            ribbonDropDownItem66.Label = "66";
            ribbonDropDownItem67.Label = "67";
            ribbonDropDownItem68.Label = "68";
            ribbonDropDownItem69.Label = "69";
            ribbonDropDownItem70.Label = "70";
            ribbonDropDownItem71.Label = "71";
            ribbonDropDownItem72.Label = "72";
            ribbonDropDownItem73.Label = "73";
            ribbonDropDownItem74.Label = "74";
            ribbonDropDownItem75.Label = "75";
            ribbonDropDownItem76.Label = "76";
            ribbonDropDownItem77.Label = "77";
            ribbonDropDownItem78.Label = "78";
            ribbonDropDownItem79.Label = "79";
            ribbonDropDownItem80.Label = "80";
            ribbonDropDownItem81.Label = "81";
            ribbonDropDownItem82.Label = "82";
            ribbonDropDownItem83.Label = "83";
            ribbonDropDownItem84.Label = "84";
            ribbonDropDownItem85.Label = "85";
            this.comboBox8.Items.Add(ribbonDropDownItem1);
            this.comboBox8.Items.Add(ribbonDropDownItem2);
            this.comboBox8.Items.Add(ribbonDropDownItem3);
            this.comboBox8.Items.Add(ribbonDropDownItem4);
            this.comboBox8.Items.Add(ribbonDropDownItem5);
            this.comboBox8.Items.Add(ribbonDropDownItem6);
            this.comboBox8.Items.Add(ribbonDropDownItem7);
            this.comboBox8.Items.Add(ribbonDropDownItem8);
            this.comboBox8.Items.Add(ribbonDropDownItem9);
            this.comboBox8.Items.Add(ribbonDropDownItem10);
            this.comboBox8.Items.Add(ribbonDropDownItem11);
            this.comboBox8.Items.Add(ribbonDropDownItem12);
            this.comboBox8.Items.Add(ribbonDropDownItem13);
            this.comboBox8.Items.Add(ribbonDropDownItem14);
            this.comboBox8.Items.Add(ribbonDropDownItem15);
            this.comboBox8.Items.Add(ribbonDropDownItem16);
            this.comboBox8.Items.Add(ribbonDropDownItem17);
            this.comboBox8.Items.Add(ribbonDropDownItem18);
            this.comboBox8.Items.Add(ribbonDropDownItem19);
            this.comboBox8.Items.Add(ribbonDropDownItem20);
            this.comboBox8.Items.Add(ribbonDropDownItem21);
            this.comboBox8.Items.Add(ribbonDropDownItem22);
            this.comboBox8.Items.Add(ribbonDropDownItem23);
            this.comboBox8.Items.Add(ribbonDropDownItem24);
            this.comboBox8.Items.Add(ribbonDropDownItem25);
            this.comboBox8.Items.Add(ribbonDropDownItem26);
            this.comboBox8.Items.Add(ribbonDropDownItem27);
            this.comboBox8.Items.Add(ribbonDropDownItem28);
            this.comboBox8.Items.Add(ribbonDropDownItem29);
            this.comboBox8.Items.Add(ribbonDropDownItem30);
            this.comboBox8.Items.Add(ribbonDropDownItem31);
            this.comboBox8.Items.Add(ribbonDropDownItem32);
            this.comboBox8.Items.Add(ribbonDropDownItem33);
            this.comboBox8.Items.Add(ribbonDropDownItem34);
            this.comboBox8.Items.Add(ribbonDropDownItem35);
            this.comboBox8.Items.Add(ribbonDropDownItem36);
            this.comboBox8.Items.Add(ribbonDropDownItem37);
            this.comboBox8.Items.Add(ribbonDropDownItem38);
            this.comboBox8.Items.Add(ribbonDropDownItem39);
            this.comboBox8.Items.Add(ribbonDropDownItem40);
            this.comboBox8.Items.Add(ribbonDropDownItem41);
            this.comboBox8.Items.Add(ribbonDropDownItem42);
            this.comboBox8.Items.Add(ribbonDropDownItem43);
            this.comboBox8.Items.Add(ribbonDropDownItem44);
            this.comboBox8.Items.Add(ribbonDropDownItem45);
            this.comboBox8.Items.Add(ribbonDropDownItem46);
            this.comboBox8.Items.Add(ribbonDropDownItem47);
            this.comboBox8.Items.Add(ribbonDropDownItem48);
            this.comboBox8.Items.Add(ribbonDropDownItem49);
            this.comboBox8.Items.Add(ribbonDropDownItem50);
            this.comboBox8.Items.Add(ribbonDropDownItem51);
            this.comboBox8.Items.Add(ribbonDropDownItem52);
            this.comboBox8.Items.Add(ribbonDropDownItem53);
            this.comboBox8.Items.Add(ribbonDropDownItem54);
            this.comboBox8.Items.Add(ribbonDropDownItem55);
            this.comboBox8.Items.Add(ribbonDropDownItem56);
            this.comboBox8.Items.Add(ribbonDropDownItem57);
            this.comboBox8.Items.Add(ribbonDropDownItem58);
            this.comboBox8.Items.Add(ribbonDropDownItem59);
            this.comboBox8.Items.Add(ribbonDropDownItem60);
            this.comboBox8.Items.Add(ribbonDropDownItem61);
            this.comboBox8.Items.Add(ribbonDropDownItem62);
            this.comboBox8.Items.Add(ribbonDropDownItem63);
            this.comboBox8.Items.Add(ribbonDropDownItem64);
            this.comboBox8.Items.Add(ribbonDropDownItem65);
            this.comboBox8.Items.Add(ribbonDropDownItem66);
            this.comboBox8.Items.Add(ribbonDropDownItem67);
            this.comboBox8.Items.Add(ribbonDropDownItem68);
            this.comboBox8.Items.Add(ribbonDropDownItem69);
            this.comboBox8.Items.Add(ribbonDropDownItem70);
            this.comboBox8.Items.Add(ribbonDropDownItem71);
            this.comboBox8.Items.Add(ribbonDropDownItem72);
            this.comboBox8.Items.Add(ribbonDropDownItem73);
            this.comboBox8.Items.Add(ribbonDropDownItem74);
            this.comboBox8.Items.Add(ribbonDropDownItem75);
            this.comboBox8.Items.Add(ribbonDropDownItem76);
            this.comboBox8.Items.Add(ribbonDropDownItem77);
            this.comboBox8.Items.Add(ribbonDropDownItem78);
            this.comboBox8.Items.Add(ribbonDropDownItem79);
            this.comboBox8.Items.Add(ribbonDropDownItem80);
            this.comboBox8.Items.Add(ribbonDropDownItem81);
            this.comboBox8.Items.Add(ribbonDropDownItem82);
            this.comboBox8.Items.Add(ribbonDropDownItem83);
            this.comboBox8.Items.Add(ribbonDropDownItem84);
            this.comboBox8.Items.Add(ribbonDropDownItem85);
            this.comboBox8.Label = "Level";
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Text = null;
            this.comboBox8.TextChanged += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.comboBox8_TextChanged);
            // 
            // group5
            // 
            this.group5.Items.Add(this.button1);
            this.group5.Items.Add(this.button2);
            this.group5.Items.Add(this.editBox1);
            this.group5.Label = "Analyze and Predict";
            this.group5.Name = "group5";
            // 
            // button1
            // 
            this.button1.Label = "Generate Wave Matrix";
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Label = "Quick Projection";
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.button2_Click);
            // 
            // editBox1
            // 
            this.editBox1.Label = " QP -";
            this.editBox1.MaxLength = 25;
            this.editBox1.Name = "editBox1";
            this.editBox1.Text = null;
            // 
            // group6
            // 
            this.group6.Items.Add(this.button3);
            this.group6.Items.Add(this.checkBox6);
            this.group6.Items.Add(this.comboBox9);
            this.group6.Label = "Quantum Settings";
            this.group6.Name = "group6";
            // 
            // button3
            // 
            this.button3.Label = "Manual Recalculate";
            this.button3.Name = "button3";
            this.button3.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.button3_Click);
            // 
            // checkBox6
            // 
            this.checkBox6.Label = "Auto Recalculate";
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox6_Click);
            // 
            // comboBox9
            // 
            ribbonDropDownItem86.Label = "1";
            ribbonDropDownItem87.Label = "2";
            ribbonDropDownItem88.Label = "3";
            ribbonDropDownItem89.Label = "4";
            ribbonDropDownItem90.Label = "5";
            ribbonDropDownItem91.Label = "6";
            ribbonDropDownItem92.Label = "7";
            ribbonDropDownItem93.Label = "8";
            ribbonDropDownItem94.Label = "9";
            ribbonDropDownItem95.Label = "10";
            this.comboBox9.Items.Add(ribbonDropDownItem86);
            this.comboBox9.Items.Add(ribbonDropDownItem87);
            this.comboBox9.Items.Add(ribbonDropDownItem88);
            this.comboBox9.Items.Add(ribbonDropDownItem89);
            this.comboBox9.Items.Add(ribbonDropDownItem90);
            this.comboBox9.Items.Add(ribbonDropDownItem91);
            this.comboBox9.Items.Add(ribbonDropDownItem92);
            this.comboBox9.Items.Add(ribbonDropDownItem93);
            this.comboBox9.Items.Add(ribbonDropDownItem94);
            this.comboBox9.Items.Add(ribbonDropDownItem95);
            this.comboBox9.Label = "Timer";
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Text = null;
            this.comboBox9.TextChanged += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.comboBox9_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tab2
            // 
            this.tab2.Groups.Add(this.group8);
            this.tab2.Groups.Add(this.group9);
            this.tab2.Label = "Lottery";
            this.tab2.Name = "tab2";
            // 
            // group8
            // 
            this.group8.Items.Add(this.box5);
            this.group8.Label = "Data Analysis Direction";
            this.group8.Name = "group8";
            // 
            // box5
            // 
            this.box5.BoxStyle = Microsoft.Office.Tools.Ribbon.RibbonBoxStyle.Vertical;
            this.box5.Items.Add(this.label1);
            this.box5.Items.Add(this.checkBox7);
            this.box5.Items.Add(this.checkBox8);
            this.box5.Name = "box5";
            // 
            // label1
            // 
            this.label1.Label = "Recent Data at the -";
            this.label1.Name = "label1";
            // 
            // checkBox7
            // 
            this.checkBox7.Label = "- Top of the Sheet";
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox7_Click);
            // 
            // checkBox8
            // 
            this.checkBox8.Checked = true;
            this.checkBox8.Label = "- Bottom of the Sheet";
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox8_Click);
            // 
            // group9
            // 
            this.group9.Items.Add(this.box7);
            this.group9.Label = "group9";
            this.group9.Name = "group9";
            // 
            // box7
            // 
            this.box7.BoxStyle = Microsoft.Office.Tools.Ribbon.RibbonBoxStyle.Vertical;
            this.box7.Items.Add(this.box8);
            this.box7.Items.Add(this.box9);
            this.box7.Items.Add(this.button4);
            this.box7.Name = "box7";
            // 
            // box8
            // 
            this.box8.Items.Add(this.editBox2);
            this.box8.Items.Add(this.editBox3);
            this.box8.Name = "box8";
            // 
            // editBox2
            // 
            this.editBox2.Label = "editBox2";
            this.editBox2.Name = "editBox2";
            this.editBox2.Text = null;
            // 
            // editBox3
            // 
            this.editBox3.Label = "editBox3";
            this.editBox3.Name = "editBox3";
            this.editBox3.Text = null;
            // 
            // box9
            // 
            this.box9.Items.Add(this.editBox4);
            this.box9.Items.Add(this.editBox5);
            this.box9.Name = "box9";
            // 
            // editBox4
            // 
            this.editBox4.Label = "editBox4";
            this.editBox4.Name = "editBox4";
            this.editBox4.Text = null;
            // 
            // editBox5
            // 
            this.editBox5.Label = "editBox5";
            this.editBox5.Name = "editBox5";
            this.editBox5.Text = null;
            // 
            // button4
            // 
            this.button4.Label = "button4";
            this.button4.Name = "button4";
            this.button4.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.button4_Click);
            // 
            // tab3
            // 
            this.tab3.Label = "Stocks";
            this.tab3.Name = "tab3";
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab1);
            this.Tabs.Add(this.tab2);
            this.Tabs.Add(this.tab3);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group7.ResumeLayout(false);
            this.group7.PerformLayout();
            this.box6.ResumeLayout(false);
            this.box6.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.box1.ResumeLayout(false);
            this.box1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.box2.ResumeLayout(false);
            this.box2.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.box3.ResumeLayout(false);
            this.box3.PerformLayout();
            this.box4.ResumeLayout(false);
            this.box4.PerformLayout();
            this.group5.ResumeLayout(false);
            this.group5.PerformLayout();
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            this.tab2.ResumeLayout(false);
            this.tab2.PerformLayout();
            this.group8.ResumeLayout(false);
            this.group8.PerformLayout();
            this.box5.ResumeLayout(false);
            this.box5.PerformLayout();
            this.group9.ResumeLayout(false);
            this.group9.PerformLayout();
            this.box7.ResumeLayout(false);
            this.box7.PerformLayout();
            this.box8.ResumeLayout(false);
            this.box8.PerformLayout();
            this.box9.ResumeLayout(false);
            this.box9.PerformLayout();
            this.tab3.ResumeLayout(false);
            this.tab3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
