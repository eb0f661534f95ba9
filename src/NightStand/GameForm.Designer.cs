using System;
using System.Drawing;
using System.Windows.Forms;

namespace NightStand
{
    public class GameForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.updateTimer = new System.Windows.Forms.Timer();
            this.timeChangeTimer = new System.Windows.Forms.Timer();
            this.menuSetupAlarm = new CALMENO.CustomPanel();
            this.lblMath = new System.Windows.Forms.Label();
            this.btnMath = new CALMENO.CustomPanel();
            this.aWindChimes = new CALMENO.CustomPanel();
            this.aWindChimesCheck = new CALMENO.CustomPanel();
            this.aWindChimesPlay = new CALMENO.CustomPanel();
            this.aDog = new CALMENO.CustomPanel();
            this.aDogCheck = new CALMENO.CustomPanel();
            this.aDogPlay = new CALMENO.CustomPanel();
            this.aBuzzer = new CALMENO.CustomPanel();
            this.aBuzzerCheck = new CALMENO.CustomPanel();
            this.aBuzzerPlay = new CALMENO.CustomPanel();
            this.btnBackAlarm = new CALMENO.CustomPanel();
            this.aBeep = new CALMENO.CustomPanel();
            this.aBeepCheck = new CALMENO.CustomPanel();
            this.aBeepPlay = new CALMENO.CustomPanel();
            this.aRiver = new CALMENO.CustomPanel();
            this.aRiverCheck = new CALMENO.CustomPanel();
            this.aRiverPlay = new CALMENO.CustomPanel();
            this.aBirds = new CALMENO.CustomPanel();
            this.aBirdsCheck = new CALMENO.CustomPanel();
            this.aBirdsPlay = new CALMENO.CustomPanel();
            this.aCooCoo = new CALMENO.CustomPanel();
            this.aCooCooCheck = new CALMENO.CustomPanel();
            this.aCooCooPlay = new CALMENO.CustomPanel();
            this.aAlarm = new CALMENO.CustomPanel();
            this.aAlarmCheck = new CALMENO.CustomPanel();
            this.aAlarmPlay = new CALMENO.CustomPanel();
            this.SwitchAMPM = new CALMENO.CustomPanel();
            this.MinuteDigitTwo = new CALMENO.CustomPanel();
            this.HourDigitTwo = new CALMENO.CustomPanel();
            this.MinuteDigitOne = new CALMENO.CustomPanel();
            this.HourDigitOne = new CALMENO.CustomPanel();
            this.btnDownMinute = new CALMENO.CustomPanel();
            this.btnUpMinute = new CALMENO.CustomPanel();
            this.btnDownHour = new CALMENO.CustomPanel();
            this.btnUpHour = new CALMENO.CustomPanel();
            this.menuPanel = new CALMENO.CustomPanel();
            this.lblFlip = new System.Windows.Forms.Label();
            this.btnFlip = new CALMENO.CustomPanel();
            this.btnBack = new CALMENO.CustomPanel();
            this.lblAwake = new System.Windows.Forms.Label();
            this.btnAwake = new CALMENO.CustomPanel();
            this.lblAC = new System.Windows.Forms.Label();
            this.lblMe = new System.Windows.Forms.Label();
            this.btnAC = new CALMENO.CustomPanel();
            this.btnSetupAlarm = new CALMENO.CustomPanel();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.btnAlarm = new CALMENO.CustomPanel();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnTime = new CALMENO.CustomPanel();
            this.lblPreview = new System.Windows.Forms.Label();
            this.colorRed = new CALMENO.Slider();
            this.panelColor = new CALMENO.CustomPanel();
            this.colorBlue = new CALMENO.Slider();
            this.colorGreen = new CALMENO.Slider();
            this.menuTurnOff = new CALMENO.CustomPanel();
            this.btnAnswerOne = new CALMENO.CustomPanel();
            this.btnAnswerTwo = new CALMENO.CustomPanel();
            this.menuSetupAlarm.SuspendLayout();
            this.aWindChimes.SuspendLayout();
            this.aDog.SuspendLayout();
            this.aBuzzer.SuspendLayout();
            this.aBeep.SuspendLayout();
            this.aRiver.SuspendLayout();
            this.aBirds.SuspendLayout();
            this.aCooCoo.SuspendLayout();
            this.aAlarm.SuspendLayout();
            this.menuPanel.SuspendLayout();
            this.menuTurnOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateTimer
            // 
            this.updateTimer.Interval = 25;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // timeChangeTimer
            // 
            this.timeChangeTimer.Interval = 300;
            this.timeChangeTimer.Tick += new System.EventHandler(this.timeChangeTimer_Tick);
            // 
            // menuSetupAlarm
            // 
            this.menuSetupAlarm.BackColor = System.Drawing.Color.LightGray;
            this.menuSetupAlarm.Background = null;
            this.menuSetupAlarm.Controls.Add(this.lblMath);
            this.menuSetupAlarm.Controls.Add(this.btnMath);
            this.menuSetupAlarm.Controls.Add(this.aWindChimes);
            this.menuSetupAlarm.Controls.Add(this.aDog);
            this.menuSetupAlarm.Controls.Add(this.aBuzzer);
            this.menuSetupAlarm.Controls.Add(this.btnBackAlarm);
            this.menuSetupAlarm.Controls.Add(this.aBeep);
            this.menuSetupAlarm.Controls.Add(this.aRiver);
            this.menuSetupAlarm.Controls.Add(this.aBirds);
            this.menuSetupAlarm.Controls.Add(this.aCooCoo);
            this.menuSetupAlarm.Controls.Add(this.aAlarm);
            this.menuSetupAlarm.Controls.Add(this.SwitchAMPM);
            this.menuSetupAlarm.Controls.Add(this.MinuteDigitTwo);
            this.menuSetupAlarm.Controls.Add(this.HourDigitTwo);
            this.menuSetupAlarm.Controls.Add(this.MinuteDigitOne);
            this.menuSetupAlarm.Controls.Add(this.HourDigitOne);
            this.menuSetupAlarm.Controls.Add(this.btnDownMinute);
            this.menuSetupAlarm.Controls.Add(this.btnUpMinute);
            this.menuSetupAlarm.Controls.Add(this.btnDownHour);
            this.menuSetupAlarm.Controls.Add(this.btnUpHour);
            this.menuSetupAlarm.DrawBorder = false;
            this.menuSetupAlarm.Location = new System.Drawing.Point(0, 0);
            this.menuSetupAlarm.Name = "menuSetupAlarm";
            this.menuSetupAlarm.RotationAngle = 0;
            this.menuSetupAlarm.Size = new System.Drawing.Size(240, 320);
            this.menuSetupAlarm.TextColor = System.Drawing.Color.White;
            this.menuSetupAlarm.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.menuSetupAlarm.TextToDraw = "";
            this.menuSetupAlarm.Transparent = false;
            this.menuSetupAlarm.Visible = false;
            // 
            // lblMath
            // 
            this.lblMath.Location = new System.Drawing.Point(3, 255);
            this.lblMath.Name = "lblMath";
            this.lblMath.Size = new System.Drawing.Size(97, 20);
            this.lblMath.Text = "Math Question";
            // 
            // btnMath
            // 
            this.btnMath.BackColor = System.Drawing.SystemColors.Control;
            this.btnMath.Background = null;
            this.btnMath.DrawBorder = false;
            this.btnMath.Location = new System.Drawing.Point(95, 247);
            this.btnMath.Name = "btnMath";
            this.btnMath.RotationAngle = 0;
            this.btnMath.Size = new System.Drawing.Size(140, 30);
            this.btnMath.TextColor = System.Drawing.Color.White;
            this.btnMath.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnMath.TextToDraw = "";
            this.btnMath.Transparent = false;
            this.btnMath.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMath_MouseDown);
            // 
            // aWindChimes
            // 
            this.aWindChimes.BackColor = System.Drawing.Color.LightGray;
            this.aWindChimes.Background = null;
            this.aWindChimes.Controls.Add(this.aWindChimesCheck);
            this.aWindChimes.Controls.Add(this.aWindChimesPlay);
            this.aWindChimes.DrawBorder = false;
            this.aWindChimes.Location = new System.Drawing.Point(125, 216);
            this.aWindChimes.Name = "aWindChimes";
            this.aWindChimes.RotationAngle = 0;
            this.aWindChimes.Size = new System.Drawing.Size(110, 25);
            this.aWindChimes.TextColor = System.Drawing.Color.White;
            this.aWindChimes.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aWindChimes.TextToDraw = "";
            this.aWindChimes.Transparent = false;
            this.aWindChimes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aWindChimesCheck
            // 
            this.aWindChimesCheck.BackColor = System.Drawing.Color.LightGray;
            this.aWindChimesCheck.Background = null;
            this.aWindChimesCheck.DrawBorder = false;
            this.aWindChimesCheck.Location = new System.Drawing.Point(88, 5);
            this.aWindChimesCheck.Name = "aWindChimesCheck";
            this.aWindChimesCheck.RotationAngle = 0;
            this.aWindChimesCheck.Size = new System.Drawing.Size(15, 15);
            this.aWindChimesCheck.TextColor = System.Drawing.Color.White;
            this.aWindChimesCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aWindChimesCheck.TextToDraw = "";
            this.aWindChimesCheck.Transparent = false;
            // 
            // aWindChimesPlay
            // 
            this.aWindChimesPlay.BackColor = System.Drawing.Color.LightGray;
            this.aWindChimesPlay.Background = null;
            this.aWindChimesPlay.DrawBorder = false;
            this.aWindChimesPlay.Location = new System.Drawing.Point(70, 5);
            this.aWindChimesPlay.Name = "aWindChimesPlay";
            this.aWindChimesPlay.RotationAngle = 0;
            this.aWindChimesPlay.Size = new System.Drawing.Size(15, 15);
            this.aWindChimesPlay.TextColor = System.Drawing.Color.White;
            this.aWindChimesPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aWindChimesPlay.TextToDraw = "";
            this.aWindChimesPlay.Transparent = false;
            this.aWindChimesPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // aDog
            // 
            this.aDog.BackColor = System.Drawing.Color.LightGray;
            this.aDog.Background = null;
            this.aDog.Controls.Add(this.aDogCheck);
            this.aDog.Controls.Add(this.aDogPlay);
            this.aDog.DrawBorder = false;
            this.aDog.Location = new System.Drawing.Point(125, 162);
            this.aDog.Name = "aDog";
            this.aDog.RotationAngle = 0;
            this.aDog.Size = new System.Drawing.Size(110, 25);
            this.aDog.TextColor = System.Drawing.Color.White;
            this.aDog.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aDog.TextToDraw = "";
            this.aDog.Transparent = false;
            this.aDog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aDogCheck
            // 
            this.aDogCheck.BackColor = System.Drawing.Color.LightGray;
            this.aDogCheck.Background = null;
            this.aDogCheck.DrawBorder = false;
            this.aDogCheck.Location = new System.Drawing.Point(88, 5);
            this.aDogCheck.Name = "aDogCheck";
            this.aDogCheck.RotationAngle = 0;
            this.aDogCheck.Size = new System.Drawing.Size(15, 15);
            this.aDogCheck.TextColor = System.Drawing.Color.White;
            this.aDogCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aDogCheck.TextToDraw = "";
            this.aDogCheck.Transparent = false;
            // 
            // aDogPlay
            // 
            this.aDogPlay.BackColor = System.Drawing.Color.LightGray;
            this.aDogPlay.Background = null;
            this.aDogPlay.DrawBorder = false;
            this.aDogPlay.Location = new System.Drawing.Point(70, 5);
            this.aDogPlay.Name = "aDogPlay";
            this.aDogPlay.RotationAngle = 0;
            this.aDogPlay.Size = new System.Drawing.Size(15, 15);
            this.aDogPlay.TextColor = System.Drawing.Color.White;
            this.aDogPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aDogPlay.TextToDraw = "";
            this.aDogPlay.Transparent = false;
            this.aDogPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // aBuzzer
            // 
            this.aBuzzer.BackColor = System.Drawing.Color.LightGray;
            this.aBuzzer.Background = null;
            this.aBuzzer.Controls.Add(this.aBuzzerCheck);
            this.aBuzzer.Controls.Add(this.aBuzzerPlay);
            this.aBuzzer.DrawBorder = false;
            this.aBuzzer.Location = new System.Drawing.Point(3, 216);
            this.aBuzzer.Name = "aBuzzer";
            this.aBuzzer.RotationAngle = 0;
            this.aBuzzer.Size = new System.Drawing.Size(110, 25);
            this.aBuzzer.TextColor = System.Drawing.Color.White;
            this.aBuzzer.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBuzzer.TextToDraw = "";
            this.aBuzzer.Transparent = false;
            this.aBuzzer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aBuzzerCheck
            // 
            this.aBuzzerCheck.BackColor = System.Drawing.Color.LightGray;
            this.aBuzzerCheck.Background = null;
            this.aBuzzerCheck.DrawBorder = false;
            this.aBuzzerCheck.Location = new System.Drawing.Point(88, 5);
            this.aBuzzerCheck.Name = "aBuzzerCheck";
            this.aBuzzerCheck.RotationAngle = 0;
            this.aBuzzerCheck.Size = new System.Drawing.Size(15, 15);
            this.aBuzzerCheck.TextColor = System.Drawing.Color.White;
            this.aBuzzerCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBuzzerCheck.TextToDraw = "";
            this.aBuzzerCheck.Transparent = false;
            // 
            // aBuzzerPlay
            // 
            this.aBuzzerPlay.BackColor = System.Drawing.Color.LightGray;
            this.aBuzzerPlay.Background = null;
            this.aBuzzerPlay.DrawBorder = false;
            this.aBuzzerPlay.Location = new System.Drawing.Point(70, 5);
            this.aBuzzerPlay.Name = "aBuzzerPlay";
            this.aBuzzerPlay.RotationAngle = 0;
            this.aBuzzerPlay.Size = new System.Drawing.Size(15, 15);
            this.aBuzzerPlay.TextColor = System.Drawing.Color.White;
            this.aBuzzerPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBuzzerPlay.TextToDraw = "";
            this.aBuzzerPlay.Transparent = false;
            this.aBuzzerPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // btnBackAlarm
            // 
            this.btnBackAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnBackAlarm.Background = null;
            this.btnBackAlarm.DrawBorder = false;
            this.btnBackAlarm.Location = new System.Drawing.Point(0, 295);
            this.btnBackAlarm.Name = "btnBackAlarm";
            this.btnBackAlarm.RotationAngle = 0;
            this.btnBackAlarm.Size = new System.Drawing.Size(50, 25);
            this.btnBackAlarm.TextColor = System.Drawing.Color.White;
            this.btnBackAlarm.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnBackAlarm.TextToDraw = "";
            this.btnBackAlarm.Transparent = false;
            this.btnBackAlarm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBackAlarm_MouseDown);
            // 
            // aBeep
            // 
            this.aBeep.BackColor = System.Drawing.Color.LightGray;
            this.aBeep.Background = null;
            this.aBeep.Controls.Add(this.aBeepCheck);
            this.aBeep.Controls.Add(this.aBeepPlay);
            this.aBeep.DrawBorder = false;
            this.aBeep.Location = new System.Drawing.Point(3, 162);
            this.aBeep.Name = "aBeep";
            this.aBeep.RotationAngle = 0;
            this.aBeep.Size = new System.Drawing.Size(110, 25);
            this.aBeep.TextColor = System.Drawing.Color.White;
            this.aBeep.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBeep.TextToDraw = "";
            this.aBeep.Transparent = false;
            this.aBeep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aBeepCheck
            // 
            this.aBeepCheck.BackColor = System.Drawing.Color.LightGray;
            this.aBeepCheck.Background = null;
            this.aBeepCheck.DrawBorder = false;
            this.aBeepCheck.Location = new System.Drawing.Point(88, 5);
            this.aBeepCheck.Name = "aBeepCheck";
            this.aBeepCheck.RotationAngle = 0;
            this.aBeepCheck.Size = new System.Drawing.Size(15, 15);
            this.aBeepCheck.TextColor = System.Drawing.Color.White;
            this.aBeepCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBeepCheck.TextToDraw = "";
            this.aBeepCheck.Transparent = false;
            // 
            // aBeepPlay
            // 
            this.aBeepPlay.BackColor = System.Drawing.Color.LightGray;
            this.aBeepPlay.Background = null;
            this.aBeepPlay.DrawBorder = false;
            this.aBeepPlay.Location = new System.Drawing.Point(70, 5);
            this.aBeepPlay.Name = "aBeepPlay";
            this.aBeepPlay.RotationAngle = 0;
            this.aBeepPlay.Size = new System.Drawing.Size(15, 15);
            this.aBeepPlay.TextColor = System.Drawing.Color.White;
            this.aBeepPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBeepPlay.TextToDraw = "";
            this.aBeepPlay.Transparent = false;
            this.aBeepPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // aRiver
            // 
            this.aRiver.BackColor = System.Drawing.Color.LightGray;
            this.aRiver.Background = null;
            this.aRiver.Controls.Add(this.aRiverCheck);
            this.aRiver.Controls.Add(this.aRiverPlay);
            this.aRiver.DrawBorder = false;
            this.aRiver.Location = new System.Drawing.Point(125, 189);
            this.aRiver.Name = "aRiver";
            this.aRiver.RotationAngle = 0;
            this.aRiver.Size = new System.Drawing.Size(110, 25);
            this.aRiver.TextColor = System.Drawing.Color.White;
            this.aRiver.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aRiver.TextToDraw = "";
            this.aRiver.Transparent = false;
            this.aRiver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aRiverCheck
            // 
            this.aRiverCheck.BackColor = System.Drawing.Color.LightGray;
            this.aRiverCheck.Background = null;
            this.aRiverCheck.DrawBorder = false;
            this.aRiverCheck.Location = new System.Drawing.Point(88, 5);
            this.aRiverCheck.Name = "aRiverCheck";
            this.aRiverCheck.RotationAngle = 0;
            this.aRiverCheck.Size = new System.Drawing.Size(15, 15);
            this.aRiverCheck.TextColor = System.Drawing.Color.White;
            this.aRiverCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aRiverCheck.TextToDraw = "";
            this.aRiverCheck.Transparent = false;
            // 
            // aRiverPlay
            // 
            this.aRiverPlay.BackColor = System.Drawing.Color.LightGray;
            this.aRiverPlay.Background = null;
            this.aRiverPlay.DrawBorder = false;
            this.aRiverPlay.Location = new System.Drawing.Point(70, 5);
            this.aRiverPlay.Name = "aRiverPlay";
            this.aRiverPlay.RotationAngle = 0;
            this.aRiverPlay.Size = new System.Drawing.Size(15, 15);
            this.aRiverPlay.TextColor = System.Drawing.Color.White;
            this.aRiverPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aRiverPlay.TextToDraw = "";
            this.aRiverPlay.Transparent = false;
            this.aRiverPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // aBirds
            // 
            this.aBirds.BackColor = System.Drawing.Color.LightGray;
            this.aBirds.Background = null;
            this.aBirds.Controls.Add(this.aBirdsCheck);
            this.aBirds.Controls.Add(this.aBirdsPlay);
            this.aBirds.DrawBorder = false;
            this.aBirds.Location = new System.Drawing.Point(3, 189);
            this.aBirds.Name = "aBirds";
            this.aBirds.RotationAngle = 0;
            this.aBirds.Size = new System.Drawing.Size(110, 25);
            this.aBirds.TextColor = System.Drawing.Color.White;
            this.aBirds.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBirds.TextToDraw = "";
            this.aBirds.Transparent = false;
            this.aBirds.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aBirdsCheck
            // 
            this.aBirdsCheck.BackColor = System.Drawing.Color.LightGray;
            this.aBirdsCheck.Background = null;
            this.aBirdsCheck.DrawBorder = false;
            this.aBirdsCheck.Location = new System.Drawing.Point(88, 5);
            this.aBirdsCheck.Name = "aBirdsCheck";
            this.aBirdsCheck.RotationAngle = 0;
            this.aBirdsCheck.Size = new System.Drawing.Size(15, 15);
            this.aBirdsCheck.TextColor = System.Drawing.Color.White;
            this.aBirdsCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBirdsCheck.TextToDraw = "";
            this.aBirdsCheck.Transparent = false;
            // 
            // aBirdsPlay
            // 
            this.aBirdsPlay.BackColor = System.Drawing.Color.LightGray;
            this.aBirdsPlay.Background = null;
            this.aBirdsPlay.DrawBorder = false;
            this.aBirdsPlay.Location = new System.Drawing.Point(70, 5);
            this.aBirdsPlay.Name = "aBirdsPlay";
            this.aBirdsPlay.RotationAngle = 0;
            this.aBirdsPlay.Size = new System.Drawing.Size(15, 15);
            this.aBirdsPlay.TextColor = System.Drawing.Color.White;
            this.aBirdsPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aBirdsPlay.TextToDraw = "";
            this.aBirdsPlay.Transparent = false;
            this.aBirdsPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // aCooCoo
            // 
            this.aCooCoo.BackColor = System.Drawing.Color.LightGray;
            this.aCooCoo.Background = null;
            this.aCooCoo.Controls.Add(this.aCooCooCheck);
            this.aCooCoo.Controls.Add(this.aCooCooPlay);
            this.aCooCoo.DrawBorder = false;
            this.aCooCoo.Location = new System.Drawing.Point(125, 136);
            this.aCooCoo.Name = "aCooCoo";
            this.aCooCoo.RotationAngle = 0;
            this.aCooCoo.Size = new System.Drawing.Size(110, 25);
            this.aCooCoo.TextColor = System.Drawing.Color.White;
            this.aCooCoo.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aCooCoo.TextToDraw = "";
            this.aCooCoo.Transparent = false;
            this.aCooCoo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aCooCooCheck
            // 
            this.aCooCooCheck.BackColor = System.Drawing.Color.LightGray;
            this.aCooCooCheck.Background = null;
            this.aCooCooCheck.DrawBorder = false;
            this.aCooCooCheck.Location = new System.Drawing.Point(88, 5);
            this.aCooCooCheck.Name = "aCooCooCheck";
            this.aCooCooCheck.RotationAngle = 0;
            this.aCooCooCheck.Size = new System.Drawing.Size(15, 15);
            this.aCooCooCheck.TextColor = System.Drawing.Color.White;
            this.aCooCooCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aCooCooCheck.TextToDraw = "";
            this.aCooCooCheck.Transparent = false;
            // 
            // aCooCooPlay
            // 
            this.aCooCooPlay.BackColor = System.Drawing.Color.LightGray;
            this.aCooCooPlay.Background = null;
            this.aCooCooPlay.DrawBorder = false;
            this.aCooCooPlay.Location = new System.Drawing.Point(70, 5);
            this.aCooCooPlay.Name = "aCooCooPlay";
            this.aCooCooPlay.RotationAngle = 0;
            this.aCooCooPlay.Size = new System.Drawing.Size(15, 15);
            this.aCooCooPlay.TextColor = System.Drawing.Color.White;
            this.aCooCooPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aCooCooPlay.TextToDraw = "";
            this.aCooCooPlay.Transparent = false;
            this.aCooCooPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // aAlarm
            // 
            this.aAlarm.BackColor = System.Drawing.Color.LightGray;
            this.aAlarm.Background = null;
            this.aAlarm.Controls.Add(this.aAlarmCheck);
            this.aAlarm.Controls.Add(this.aAlarmPlay);
            this.aAlarm.DrawBorder = false;
            this.aAlarm.Location = new System.Drawing.Point(3, 136);
            this.aAlarm.Name = "aAlarm";
            this.aAlarm.RotationAngle = 0;
            this.aAlarm.Size = new System.Drawing.Size(110, 25);
            this.aAlarm.TextColor = System.Drawing.Color.White;
            this.aAlarm.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aAlarm.TextToDraw = "";
            this.aAlarm.Transparent = false;
            this.aAlarm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Alarm_MouseDown);
            // 
            // aAlarmCheck
            // 
            this.aAlarmCheck.BackColor = System.Drawing.Color.LightGray;
            this.aAlarmCheck.Background = null;
            this.aAlarmCheck.DrawBorder = false;
            this.aAlarmCheck.Location = new System.Drawing.Point(88, 5);
            this.aAlarmCheck.Name = "aAlarmCheck";
            this.aAlarmCheck.RotationAngle = 0;
            this.aAlarmCheck.Size = new System.Drawing.Size(15, 15);
            this.aAlarmCheck.TextColor = System.Drawing.Color.White;
            this.aAlarmCheck.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aAlarmCheck.TextToDraw = "";
            this.aAlarmCheck.Transparent = false;
            // 
            // aAlarmPlay
            // 
            this.aAlarmPlay.BackColor = System.Drawing.Color.LightGray;
            this.aAlarmPlay.Background = null;
            this.aAlarmPlay.DrawBorder = false;
            this.aAlarmPlay.Location = new System.Drawing.Point(70, 5);
            this.aAlarmPlay.Name = "aAlarmPlay";
            this.aAlarmPlay.RotationAngle = 0;
            this.aAlarmPlay.Size = new System.Drawing.Size(15, 15);
            this.aAlarmPlay.TextColor = System.Drawing.Color.White;
            this.aAlarmPlay.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.aAlarmPlay.TextToDraw = "";
            this.aAlarmPlay.Transparent = false;
            this.aAlarmPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlarmPreview_MouseDown);
            // 
            // SwitchAMPM
            // 
            this.SwitchAMPM.BackColor = System.Drawing.Color.LightGray;
            this.SwitchAMPM.Background = null;
            this.SwitchAMPM.DrawBorder = false;
            this.SwitchAMPM.Location = new System.Drawing.Point(96, 15);
            this.SwitchAMPM.Name = "SwitchAMPM";
            this.SwitchAMPM.RotationAngle = 0;
            this.SwitchAMPM.Size = new System.Drawing.Size(30, 90);
            this.SwitchAMPM.TextColor = System.Drawing.Color.White;
            this.SwitchAMPM.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.SwitchAMPM.TextToDraw = "";
            this.SwitchAMPM.Transparent = true;
            this.SwitchAMPM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SwitchAMPM_MouseDown);
            // 
            // MinuteDigitTwo
            // 
            this.MinuteDigitTwo.BackColor = System.Drawing.Color.LightGray;
            this.MinuteDigitTwo.Background = null;
            this.MinuteDigitTwo.DrawBorder = false;
            this.MinuteDigitTwo.Location = new System.Drawing.Point(168, 29);
            this.MinuteDigitTwo.Name = "MinuteDigitTwo";
            this.MinuteDigitTwo.RotationAngle = 0;
            this.MinuteDigitTwo.Size = new System.Drawing.Size(40, 64);
            this.MinuteDigitTwo.TextColor = System.Drawing.Color.White;
            this.MinuteDigitTwo.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.MinuteDigitTwo.TextToDraw = "";
            this.MinuteDigitTwo.Transparent = true;
            // 
            // HourDigitTwo
            // 
            this.HourDigitTwo.BackColor = System.Drawing.Color.LightGray;
            this.HourDigitTwo.Background = null;
            this.HourDigitTwo.DrawBorder = false;
            this.HourDigitTwo.Location = new System.Drawing.Point(55, 29);
            this.HourDigitTwo.Name = "HourDigitTwo";
            this.HourDigitTwo.RotationAngle = 0;
            this.HourDigitTwo.Size = new System.Drawing.Size(40, 64);
            this.HourDigitTwo.TextColor = System.Drawing.Color.White;
            this.HourDigitTwo.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.HourDigitTwo.TextToDraw = "";
            this.HourDigitTwo.Transparent = true;
            // 
            // MinuteDigitOne
            // 
            this.MinuteDigitOne.BackColor = System.Drawing.Color.LightGray;
            this.MinuteDigitOne.Background = null;
            this.MinuteDigitOne.DrawBorder = false;
            this.MinuteDigitOne.Location = new System.Drawing.Point(127, 29);
            this.MinuteDigitOne.Name = "MinuteDigitOne";
            this.MinuteDigitOne.RotationAngle = 0;
            this.MinuteDigitOne.Size = new System.Drawing.Size(40, 64);
            this.MinuteDigitOne.TextColor = System.Drawing.Color.White;
            this.MinuteDigitOne.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.MinuteDigitOne.TextToDraw = "";
            this.MinuteDigitOne.Transparent = true;
            // 
            // HourDigitOne
            // 
            this.HourDigitOne.BackColor = System.Drawing.Color.LightGray;
            this.HourDigitOne.Background = null;
            this.HourDigitOne.DrawBorder = false;
            this.HourDigitOne.Location = new System.Drawing.Point(14, 29);
            this.HourDigitOne.Name = "HourDigitOne";
            this.HourDigitOne.RotationAngle = 0;
            this.HourDigitOne.Size = new System.Drawing.Size(40, 64);
            this.HourDigitOne.TextColor = System.Drawing.Color.White;
            this.HourDigitOne.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.HourDigitOne.TextToDraw = "";
            this.HourDigitOne.Transparent = true;
            // 
            // btnDownMinute
            // 
            this.btnDownMinute.BackColor = System.Drawing.Color.LightGray;
            this.btnDownMinute.Background = null;
            this.btnDownMinute.DrawBorder = false;
            this.btnDownMinute.Location = new System.Drawing.Point(147, 94);
            this.btnDownMinute.Name = "btnDownMinute";
            this.btnDownMinute.RotationAngle = 0;
            this.btnDownMinute.Size = new System.Drawing.Size(40, 25);
            this.btnDownMinute.TextColor = System.Drawing.Color.White;
            this.btnDownMinute.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnDownMinute.TextToDraw = "";
            this.btnDownMinute.Transparent = true;
            this.btnDownMinute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDownMinute_MouseDown);
            this.btnDownMinute.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDownMinute_MouseUp);
            // 
            // btnUpMinute
            // 
            this.btnUpMinute.BackColor = System.Drawing.Color.LightGray;
            this.btnUpMinute.Background = null;
            this.btnUpMinute.DrawBorder = false;
            this.btnUpMinute.Location = new System.Drawing.Point(147, 3);
            this.btnUpMinute.Name = "btnUpMinute";
            this.btnUpMinute.RotationAngle = 0;
            this.btnUpMinute.Size = new System.Drawing.Size(40, 25);
            this.btnUpMinute.TextColor = System.Drawing.Color.White;
            this.btnUpMinute.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnUpMinute.TextToDraw = "";
            this.btnUpMinute.Transparent = true;
            this.btnUpMinute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUpMinute_MouseDown);
            this.btnUpMinute.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUpMinute_MouseUp);
            // 
            // btnDownHour
            // 
            this.btnDownHour.BackColor = System.Drawing.Color.LightGray;
            this.btnDownHour.Background = null;
            this.btnDownHour.DrawBorder = false;
            this.btnDownHour.Location = new System.Drawing.Point(34, 94);
            this.btnDownHour.Name = "btnDownHour";
            this.btnDownHour.RotationAngle = 0;
            this.btnDownHour.Size = new System.Drawing.Size(40, 25);
            this.btnDownHour.TextColor = System.Drawing.Color.White;
            this.btnDownHour.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnDownHour.TextToDraw = "";
            this.btnDownHour.Transparent = true;
            this.btnDownHour.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDownHour_MouseDown);
            this.btnDownHour.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDownHour_MouseUp);
            // 
            // btnUpHour
            // 
            this.btnUpHour.BackColor = System.Drawing.Color.LightGray;
            this.btnUpHour.Background = null;
            this.btnUpHour.DrawBorder = false;
            this.btnUpHour.Location = new System.Drawing.Point(34, 3);
            this.btnUpHour.Name = "btnUpHour";
            this.btnUpHour.RotationAngle = 0;
            this.btnUpHour.Size = new System.Drawing.Size(40, 25);
            this.btnUpHour.TextColor = System.Drawing.Color.White;
            this.btnUpHour.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnUpHour.TextToDraw = "";
            this.btnUpHour.Transparent = true;
            this.btnUpHour.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUpHour_MouseDown);
            this.btnUpHour.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUpHour_MouseUp);
            // 
            // menuPanel
            // 
            this.menuPanel.BackColor = System.Drawing.Color.LightGray;
            this.menuPanel.Background = null;
            this.menuPanel.Controls.Add(this.lblFlip);
            this.menuPanel.Controls.Add(this.btnFlip);
            this.menuPanel.Controls.Add(this.btnBack);
            this.menuPanel.Controls.Add(this.lblAwake);
            this.menuPanel.Controls.Add(this.btnAwake);
            this.menuPanel.Controls.Add(this.lblAC);
            this.menuPanel.Controls.Add(this.lblMe);
            this.menuPanel.Controls.Add(this.btnAC);
            this.menuPanel.Controls.Add(this.btnSetupAlarm);
            this.menuPanel.Controls.Add(this.lblAlarm);
            this.menuPanel.Controls.Add(this.btnAlarm);
            this.menuPanel.Controls.Add(this.lblTime);
            this.menuPanel.Controls.Add(this.btnTime);
            this.menuPanel.Controls.Add(this.lblPreview);
            this.menuPanel.Controls.Add(this.colorRed);
            this.menuPanel.Controls.Add(this.panelColor);
            this.menuPanel.Controls.Add(this.colorBlue);
            this.menuPanel.Controls.Add(this.colorGreen);
            this.menuPanel.DrawBorder = false;
            this.menuPanel.Location = new System.Drawing.Point(382, 0);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.RotationAngle = 0;
            this.menuPanel.Size = new System.Drawing.Size(240, 317);
            this.menuPanel.TextColor = System.Drawing.Color.White;
            this.menuPanel.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.menuPanel.TextToDraw = "";
            this.menuPanel.Transparent = false;
            this.menuPanel.Visible = false;
            // 
            // lblFlip
            // 
            this.lblFlip.Location = new System.Drawing.Point(4, 199);
            this.lblFlip.Name = "lblFlip";
            this.lblFlip.Size = new System.Drawing.Size(80, 20);
            this.lblFlip.Text = "Flip Screen";
            // 
            // btnFlip
            // 
            this.btnFlip.BackColor = System.Drawing.SystemColors.Control;
            this.btnFlip.Background = null;
            this.btnFlip.DrawBorder = false;
            this.btnFlip.Location = new System.Drawing.Point(90, 194);
            this.btnFlip.Name = "btnFlip";
            this.btnFlip.RotationAngle = 0;
            this.btnFlip.Size = new System.Drawing.Size(140, 30);
            this.btnFlip.TextColor = System.Drawing.Color.White;
            this.btnFlip.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnFlip.TextToDraw = "";
            this.btnFlip.Transparent = false;
            this.btnFlip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFlip_MouseDown);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Background = null;
            this.btnBack.DrawBorder = false;
            this.btnBack.Location = new System.Drawing.Point(3, 289);
            this.btnBack.Name = "btnBack";
            this.btnBack.RotationAngle = 0;
            this.btnBack.Size = new System.Drawing.Size(50, 25);
            this.btnBack.TextColor = System.Drawing.Color.White;
            this.btnBack.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnBack.TextToDraw = "";
            this.btnBack.Transparent = false;
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBack_MouseDown);
            // 
            // lblAwake
            // 
            this.lblAwake.Location = new System.Drawing.Point(4, 168);
            this.lblAwake.Name = "lblAwake";
            this.lblAwake.Size = new System.Drawing.Size(80, 20);
            this.lblAwake.Text = "Prevent Sleep";
            // 
            // btnAwake
            // 
            this.btnAwake.BackColor = System.Drawing.SystemColors.Control;
            this.btnAwake.Background = null;
            this.btnAwake.DrawBorder = false;
            this.btnAwake.Location = new System.Drawing.Point(90, 163);
            this.btnAwake.Name = "btnAwake";
            this.btnAwake.RotationAngle = 0;
            this.btnAwake.Size = new System.Drawing.Size(140, 30);
            this.btnAwake.TextColor = System.Drawing.Color.White;
            this.btnAwake.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnAwake.TextToDraw = "";
            this.btnAwake.Transparent = false;
            this.btnAwake.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAwake_MouseDown);
            // 
            // lblAC
            // 
            this.lblAC.Location = new System.Drawing.Point(4, 137);
            this.lblAC.Name = "lblAC";
            this.lblAC.Size = new System.Drawing.Size(80, 20);
            this.lblAC.Text = "Start On AC";
            // 
            // lblMe
            // 
            this.lblMe.Location = new System.Drawing.Point(6, 297);
            this.lblMe.Name = "lblMe";
            this.lblMe.Size = new System.Drawing.Size(234, 20);
            this.lblMe.Text = "www.vendor.example";
            this.lblMe.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnAC
            // 
            this.btnAC.BackColor = System.Drawing.SystemColors.Control;
            this.btnAC.Background = null;
            this.btnAC.DrawBorder = false;
            this.btnAC.Location = new System.Drawing.Point(90, 132);
            this.btnAC.Name = "btnAC";
            this.btnAC.RotationAngle = 0;
            this.btnAC.Size = new System.Drawing.Size(140, 30);
            this.btnAC.TextColor = System.Drawing.Color.White;
            this.btnAC.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnAC.TextToDraw = "";
            this.btnAC.Transparent = false;
            this.btnAC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAC_MouseDown);
            // 
            // btnSetupAlarm
            // 
            this.btnSetupAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetupAlarm.Background = null;
            this.btnSetupAlarm.DrawBorder = false;
            this.btnSetupAlarm.Location = new System.Drawing.Point(56, 256);
            this.btnSetupAlarm.Name = "btnSetupAlarm";
            this.btnSetupAlarm.RotationAngle = 0;
            this.btnSetupAlarm.Size = new System.Drawing.Size(140, 30);
            this.btnSetupAlarm.TextColor = System.Drawing.Color.White;
            this.btnSetupAlarm.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnSetupAlarm.TextToDraw = "";
            this.btnSetupAlarm.Transparent = false;
            this.btnSetupAlarm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSetupAlarm_MouseDown);
            // 
            // lblAlarm
            // 
            this.lblAlarm.Location = new System.Drawing.Point(4, 230);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(80, 20);
            this.lblAlarm.Text = "Alarm";
            // 
            // btnAlarm
            // 
            this.btnAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnAlarm.Background = null;
            this.btnAlarm.DrawBorder = false;
            this.btnAlarm.Location = new System.Drawing.Point(90, 225);
            this.btnAlarm.Name = "btnAlarm";
            this.btnAlarm.RotationAngle = 0;
            this.btnAlarm.Size = new System.Drawing.Size(140, 30);
            this.btnAlarm.TextColor = System.Drawing.Color.White;
            this.btnAlarm.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnAlarm.TextToDraw = "";
            this.btnAlarm.Transparent = false;
            this.btnAlarm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAlarm_MouseDown);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(4, 106);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 20);
            this.lblTime.Text = "Time Mode";
            // 
            // btnTime
            // 
            this.btnTime.BackColor = System.Drawing.SystemColors.Control;
            this.btnTime.Background = null;
            this.btnTime.DrawBorder = false;
            this.btnTime.Location = new System.Drawing.Point(90, 101);
            this.btnTime.Name = "btnTime";
            this.btnTime.RotationAngle = 0;
            this.btnTime.Size = new System.Drawing.Size(140, 30);
            this.btnTime.TextColor = System.Drawing.Color.White;
            this.btnTime.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.btnTime.TextToDraw = "";
            this.btnTime.Transparent = false;
            this.btnTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTime_MouseDown);
            // 
            // lblPreview
            // 
            this.lblPreview.Location = new System.Drawing.Point(4, 81);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(80, 20);
            this.lblPreview.Text = "Color Preview";
            // 
            // colorRed
            // 
            this.colorRed.AdjustToNearest = false;
            this.colorRed.BackColor = System.Drawing.Color.LightGray;
            this.colorRed.BarElapsedInnerColor = System.Drawing.Color.DeepSkyBlue;
            this.colorRed.BarElapsedOuterColor = System.Drawing.Color.SteelBlue;
            this.colorRed.BarInnerColor = System.Drawing.Color.LightGray;
            this.colorRed.BarOuterColor = System.Drawing.Color.Gray;
            this.colorRed.BarPenColor = System.Drawing.Color.DarkGreen;
            this.colorRed.DrawSemitransparentThumb = true;
            this.colorRed.Location = new System.Drawing.Point(4, 1);
            this.colorRed.Maximum = 255;
            this.colorRed.Minimum = 1;
            this.colorRed.Name = "colorRed";
            this.colorRed.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.colorRed.Size = new System.Drawing.Size(226, 20);
            this.colorRed.Step = 1;
            this.colorRed.TabIndex = 0;
            this.colorRed.ThumbDownColor = System.Drawing.Color.SkyBlue;
            this.colorRed.ThumbSize = 20;
            this.colorRed.ThumbUpColor = System.Drawing.Color.SkyBlue;
            this.colorRed.Value = 255;
            this.colorRed.ValueChanged += new System.EventHandler(this.colorRed_ValueChanged);
            // 
            // panelColor
            // 
            this.panelColor.BackColor = System.Drawing.SystemColors.Control;
            this.panelColor.Background = null;
            this.panelColor.DrawBorder = false;
            this.panelColor.Location = new System.Drawing.Point(90, 79);
            this.panelColor.Name = "panelColor";
            this.panelColor.RotationAngle = 0;
            this.panelColor.Size = new System.Drawing.Size(140, 20);
            this.panelColor.TextColor = System.Drawing.Color.White;
            this.panelColor.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.panelColor.TextToDraw = "";
            this.panelColor.Transparent = false;
            // 
            // colorBlue
            // 
            this.colorBlue.AdjustToNearest = false;
            this.colorBlue.BackColor = System.Drawing.Color.LightGray;
            this.colorBlue.BarElapsedInnerColor = System.Drawing.Color.DeepSkyBlue;
            this.colorBlue.BarElapsedOuterColor = System.Drawing.Color.SteelBlue;
            this.colorBlue.BarInnerColor = System.Drawing.Color.LightGray;
            this.colorBlue.BarOuterColor = System.Drawing.Color.Gray;
            this.colorBlue.BarPenColor = System.Drawing.Color.DarkGreen;
            this.colorBlue.DrawSemitransparentThumb = true;
            this.colorBlue.Location = new System.Drawing.Point(4, 54);
            this.colorBlue.Maximum = 255;
            this.colorBlue.Minimum = 1;
            this.colorBlue.Name = "colorBlue";
            this.colorBlue.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.colorBlue.Size = new System.Drawing.Size(226, 20);
            this.colorBlue.Step = 1;
            this.colorBlue.TabIndex = 2;
            this.colorBlue.ThumbDownColor = System.Drawing.Color.SkyBlue;
            this.colorBlue.ThumbSize = 20;
            this.colorBlue.ThumbUpColor = System.Drawing.Color.SkyBlue;
            this.colorBlue.Value = 255;
            this.colorBlue.ValueChanged += new System.EventHandler(this.colorBlue_ValueChanged);
            // 
            // colorGreen
            // 
            this.colorGreen.AdjustToNearest = false;
            this.colorGreen.BackColor = System.Drawing.Color.LightGray;
            this.colorGreen.BarElapsedInnerColor = System.Drawing.Color.DeepSkyBlue;
            this.colorGreen.BarElapsedOuterColor = System.Drawing.Color.SteelBlue;
            this.colorGreen.BarInnerColor = System.Drawing.Color.LightGray;
            this.colorGreen.BarOuterColor = System.Drawing.Color.Gray;
            this.colorGreen.BarPenColor = System.Drawing.Color.DarkGreen;
            this.colorGreen.DrawSemitransparentThumb = true;
            this.colorGreen.Location = new System.Drawing.Point(4, 27);
            this.colorGreen.Maximum = 255;
            this.colorGreen.Minimum = 1;
            this.colorGreen.Name = "colorGreen";
            this.colorGreen.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.colorGreen.Size = new System.Drawing.Size(226, 20);
            this.colorGreen.Step = 1;
            this.colorGreen.TabIndex = 1;
            this.colorGreen.ThumbDownColor = System.Drawing.Color.SkyBlue;
            this.colorGreen.ThumbSize = 20;
            this.colorGreen.ThumbUpColor = System.Drawing.Color.SkyBlue;
            this.colorGreen.Value = 255;
            this.colorGreen.ValueChanged += new System.EventHandler(this.colorGreen_ValueChanged);
            // 
            // menuTurnOff
            // 
            this.menuTurnOff.BackColor = System.Drawing.Color.Black;
            this.menuTurnOff.Background = null;
            this.menuTurnOff.Controls.Add(this.btnAnswerOne);
            this.menuTurnOff.Controls.Add(this.btnAnswerTwo);
            this.menuTurnOff.DrawBorder = false;
            this.menuTurnOff.Location = new System.Drawing.Point(246, 0);
            this.menuTurnOff.Name = "menuTurnOff";
            this.menuTurnOff.RotationAngle = 90;
            this.menuTurnOff.Size = new System.Drawing.Size(130, 190);
            this.menuTurnOff.TextColor = System.Drawing.Color.White;
            this.menuTurnOff.TextFont = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.menuTurnOff.TextToDraw = "";
            this.menuTurnOff.Transparent = false;
            this.menuTurnOff.Visible = false;
            // 
            // btnAnswerOne
            // 
            this.btnAnswerOne.BackColor = System.Drawing.SystemColors.Control;
            this.btnAnswerOne.Background = null;
            this.btnAnswerOne.DrawBorder = false;
            this.btnAnswerOne.Location = new System.Drawing.Point(76, 101);
            this.btnAnswerOne.Name = "btnAnswerOne";
            this.btnAnswerOne.RotationAngle = 90;
            this.btnAnswerOne.Size = new System.Drawing.Size(40, 70);
            this.btnAnswerOne.TextColor = System.Drawing.Color.White;
            this.btnAnswerOne.TextFont = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Bold);
            this.btnAnswerOne.TextToDraw = "No";
            this.btnAnswerOne.Transparent = false;
            this.btnAnswerOne.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAnswerOne_MouseDown);
            // 
            // btnAnswerTwo
            // 
            this.btnAnswerTwo.BackColor = System.Drawing.SystemColors.Control;
            this.btnAnswerTwo.Background = null;
            this.btnAnswerTwo.DrawBorder = false;
            this.btnAnswerTwo.Location = new System.Drawing.Point(75, 19);
            this.btnAnswerTwo.Name = "btnAnswerTwo";
            this.btnAnswerTwo.RotationAngle = 90;
            this.btnAnswerTwo.Size = new System.Drawing.Size(40, 70);
            this.btnAnswerTwo.TextColor = System.Drawing.Color.White;
            this.btnAnswerTwo.TextFont = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Bold);
            this.btnAnswerTwo.TextToDraw = "Yes";
            this.btnAnswerTwo.Transparent = false;
            this.btnAnswerTwo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAnswerTwo_MouseDown);
            // 
            // GameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.menuSetupAlarm);
            this.Controls.Add(this.menuPanel);
            this.Controls.Add(this.menuTurnOff);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GameForm";
            this.Text = "NightStand";
            this.menuSetupAlarm.ResumeLayout(false);
            this.aWindChimes.ResumeLayout(false);
            this.aDog.ResumeLayout(false);
            this.aBuzzer.ResumeLayout(false);
            this.aBeep.ResumeLayout(false);
            this.aRiver.ResumeLayout(false);
            this.aBirds.ResumeLayout(false);
            this.aCooCoo.ResumeLayout(false);
            this.aAlarm.ResumeLayout(false);
            this.menuPanel.ResumeLayout(false);
            this.menuTurnOff.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer updateTimer;
        private CALMENO.CustomPanel menuPanel;
        private CALMENO.Slider colorBlue;
        private CALMENO.Slider colorGreen;
        private CALMENO.Slider colorRed;
        private CALMENO.CustomPanel panelColor;
        private System.Windows.Forms.Label lblPreview;
        private CALMENO.CustomPanel btnTime;
        private System.Windows.Forms.Label lblTime;
        private CALMENO.CustomPanel btnBack;
        private System.Windows.Forms.Label lblAlarm;
        private CALMENO.CustomPanel btnAlarm;
        private CALMENO.CustomPanel btnSetupAlarm;
        private CALMENO.CustomPanel menuSetupAlarm;
        private CALMENO.CustomPanel btnBackAlarm;
        private CALMENO.CustomPanel btnUpMinute;
        private CALMENO.CustomPanel btnUpHour;
        private CALMENO.CustomPanel btnDownMinute;
        private CALMENO.CustomPanel btnDownHour;
        private CALMENO.CustomPanel HourDigitTwo;
        private CALMENO.CustomPanel HourDigitOne;
        private CALMENO.CustomPanel MinuteDigitTwo;
        private CALMENO.CustomPanel MinuteDigitOne;
        private CALMENO.CustomPanel SwitchAMPM;
        private System.Windows.Forms.Timer timeChangeTimer;
        private CALMENO.CustomPanel menuTurnOff;
        private CALMENO.CustomPanel btnAnswerOne;
        private CALMENO.CustomPanel btnAnswerTwo;
        private CALMENO.CustomPanel aDog;
        private CALMENO.CustomPanel aBeep;
        private CALMENO.CustomPanel aRiver;
        private CALMENO.CustomPanel aBirds;
        private CALMENO.CustomPanel aCooCoo;
        private CALMENO.CustomPanel aAlarm;
        private CALMENO.CustomPanel aDogCheck;
        private CALMENO.CustomPanel aBeepCheck;
        private CALMENO.CustomPanel aRiverCheck;
        private CALMENO.CustomPanel aBirdsCheck;
        private CALMENO.CustomPanel aCooCooCheck;
        private CALMENO.CustomPanel aAlarmCheck;
        private CALMENO.CustomPanel aWindChimes;
        private CALMENO.CustomPanel aWindChimesCheck;
        private CALMENO.CustomPanel aBuzzer;
        private CALMENO.CustomPanel aBuzzerCheck;
        private System.Windows.Forms.Label lblMe;
        private System.Windows.Forms.Label lblAC;
        private CALMENO.CustomPanel btnAC;
        private CALMENO.CustomPanel aBuzzerPlay;
        private CALMENO.CustomPanel aBeepPlay;
        private CALMENO.CustomPanel aBirdsPlay;
        private CALMENO.CustomPanel aCooCooPlay;
        private CALMENO.CustomPanel aAlarmPlay;
        private CALMENO.CustomPanel aWindChimesPlay;
        private CALMENO.CustomPanel aDogPlay;
        private CALMENO.CustomPanel aRiverPlay;
        private System.Windows.Forms.Label lblAwake;
        private CALMENO.CustomPanel btnAwake;
        private System.Windows.Forms.Label lblFlip;
        private CALMENO.CustomPanel btnFlip;
        private System.Windows.Forms.Label lblMath;
        private CALMENO.CustomPanel btnMath;

        #region OpenGL Handles
        private OpenGLES.EGLDisplay myDisplay;
        private OpenGLES.EGLSurface mySurface;
        private OpenGLES.EGLContext myContext;
        #endregion

        #region Textures
        private OpenGLES.Texture[] Digits = new OpenGLES.Texture[10];
        private OpenGLES.Texture[] Colon = new OpenGLES.Texture[2];
        private OpenGLES.Texture[] AMPM = new OpenGLES.Texture[2];
        private OpenGLES.Texture Blank;
        private OpenGLES.Texture[] Days = new OpenGLES.Texture[7];
        private OpenGLES.Texture menuIcon;
        private OpenGLES.Texture closeIcon;
        private OpenGLES.Texture Alarm;
        private OpenGLES.Texture snoozeIcon;
        private OpenGLES.Texture dismissIcon;
        #endregion

        #region Application Specific Variables
        private int VGAMultiplier = 2;
        private float colorR = 1.0f;
        private float colorG = 1.0f;
        private float colorB = 1.0f;
        private float[] DigitCoords, MenuCoords, AMPMCoords, SnoozeCoords;
        private bool ColonOn = true;
        private bool is12Hour = true;
        private bool switchAC = false;
        private bool switchAlarm = false;
        private bool switchAM = true;
        private bool flipScreen = false;
        private bool switchAwake = true;
        private bool switchMath = true;
        private bool inMenu = false;
        private bool inMathMenu = false;
        private bool firstStart = true;
        private string appPath = "";
        public static bool inAlarm = false;
        public static bool alarmSet = false;
        private string soundToPlay = "Birds";
        private int myLastRender = Environment.TickCount;
        private string time = "";

        /// <summary>
        /// Keep a handle to the system state
        /// </summary>
        private Microsoft.WindowsMobile.Status.SystemState _orientationWatcher;

        private System.Threading.Timer awakeTimer = new System.Threading.Timer(IdleReset, null, 0, 8000);
        #endregion

        #region Alarm Settings
        public static DateTime alarmTime = DateTime.Parse("12:00 AM");
        private int elapsedTime = 0;
        private int Hour = 12;
        private int Minute = 0;
        private enum MoveDirection { None, HourUp, HourDown, MinuteUp, MinuteDown }
        private MoveDirection moveDirection = MoveDirection.None;
        private int newOrientation;
        public static System.Media.SoundPlayer mPlayer;
        #endregion

        public GameForm()
        {
            //hide cursor
            SystemCalls.SetCursor(IntPtr.Zero);

            InitializeComponent();

            SystemCalls.SetFullScreen(true, this);

            InitializeOpenGL();
            LoadImages();
            _orientationWatcher = new Microsoft.WindowsMobile.Status.SystemState(Microsoft.WindowsMobile.Status.SystemProperty.DisplayRotation);// Display rotation
            _orientationWatcher.Changed += new Microsoft.WindowsMobile.Status.ChangeEventHandler(OrientationWatcher_Changed);

            if (Screen.PrimaryScreen.Bounds.Width == 480)
            {
                VGAMultiplier = 1;
            }

            menuPanel.Size = this.Size;
            menuPanel.Location = new Point(0, 0);
            menuPanel.Hide();

            lblMe.Width = menuPanel.Width;
            lblMe.Location = new Point(0, menuPanel.Height - lblMe.Height);

            menuSetupAlarm.Size = this.Size;
            menuSetupAlarm.Location = new Point(0, 0);
            menuSetupAlarm.BringToFront();
            menuSetupAlarm.Hide();

            menuTurnOff.Location = new Point((Screen.PrimaryScreen.Bounds.Width - menuTurnOff.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - menuTurnOff.Height) / 2);
            menuTurnOff.BringToFront();
            menuTurnOff.Hide();

            colorRed.ThumbUpImage = getImage("imgThumb.jpg");
            colorRed.ThumbDownImage = getImage("imgThumb_Down.jpg");
            colorRed.ThumbSize = 40 / VGAMultiplier;
            colorRed.Width = (int)(menuPanel.Width * 0.8);
            colorRed.Left = (menuPanel.Width - colorRed.Width) / 2;

            colorGreen.ThumbUpImage = getImage("imgThumb.jpg");
            colorGreen.ThumbDownImage = getImage("imgThumb_Down.jpg");
            colorGreen.ThumbSize = 40 / VGAMultiplier;
            colorGreen.Width = (int)(menuPanel.Width * 0.8);
            colorGreen.Left = (menuPanel.Width - colorRed.Width) / 2;

            colorBlue.ThumbUpImage = getImage("imgThumb.jpg");
            colorBlue.ThumbDownImage = getImage("imgThumb_Down.jpg");
            colorBlue.ThumbSize = 40 / VGAMultiplier;
            colorBlue.Width = (int)(menuPanel.Width * 0.8);
            colorBlue.Left = (menuPanel.Width - colorRed.Width) / 2;

            btnSetupAlarm.Left = (menuPanel.Width - btnSetupAlarm.Width) / 2;
            btnSetupAlarm.Background = getImage("Setup.jpg");
            btnSetupAlarm.Hide();

            btnBackAlarm.Location = btnBack.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - btnBack.Height);
            btnTime.Background = getImage("12Hour.jpg");
            btnBack.Background = getImage("btnBack.jpg");
            btnBackAlarm.Background = getImage("btnBack.jpg");

            btnUpHour.Background = getImage("btnUp.jpg");
            btnUpMinute.Background = getImage("btnUp.jpg");
            btnDownHour.Background = getImage("btnDown.jpg");
            btnDownMinute.Background = getImage("btnDown.jpg");
            SwitchAMPM.Background = getImage("SwitchAM.jpg");
            menuTurnOff.Background = getImage("AnswerPanel.png");
            btnAnswerOne.Background = getImage("btnAnswer.png");
            btnAnswerTwo.Background = getImage("btnAnswer.png");

            aAlarm.Background = getImage("aAlarm.jpg");
            aBeep.Background = getImage("aBeep.jpg");
            aBirds.Background = getImage("aBirds.jpg");
            aBuzzer.Background = getImage("aBuzzer.jpg");
            aCooCoo.Background = getImage("aCooCoo.jpg");
            aDog.Background = getImage("aDog.jpg");
            aRiver.Background = getImage("aRiver.jpg");
            aWindChimes.Background = getImage("aChimes.jpg");
            HourDigitOne.Background = getImage("1.png");
            HourDigitTwo.Background = getImage("2.png");
            MinuteDigitOne.Background = getImage("0.png");
            MinuteDigitTwo.Background = getImage("0.png");

            ResetSound();
            soundToPlay = "Birds";
            aBirdsCheck.Background = getImage("sOn.jpg");

            ResetPreviewSound();

            Graphics dpiGraphics = CreateGraphics();
            if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 800 && dpiGraphics.DpiY == 96)
            {
                foreach (Control item in this.Controls)
                {
                    item.Scale(new SizeF(1.5f, 1.5f));
                }
            }
            dpiGraphics.Dispose();

            #region Calculations

            #region DigitCoords
            int DigitHalfWidth = 120 / VGAMultiplier,
                DigitHalfHeight = 128 / VGAMultiplier;
            DigitCoords = new float[] {-DigitHalfWidth, -DigitHalfHeight, DigitHalfWidth, -DigitHalfHeight,
                                        -DigitHalfWidth, DigitHalfHeight, DigitHalfWidth, DigitHalfHeight};
            #endregion

            #region AMPMCoords
            int AMPMHalfWidth = 16 / VGAMultiplier,
                AMPMHalfHeight = 16 / VGAMultiplier;
            AMPMCoords = new float[] {-AMPMHalfWidth, -AMPMHalfHeight, +AMPMHalfWidth, -AMPMHalfHeight,
                                        -AMPMHalfWidth, +AMPMHalfHeight, +AMPMHalfWidth, +AMPMHalfHeight};
            #endregion

            #region MenuCoords
            int MenuHalfSize = 32 / VGAMultiplier;
            MenuCoords = new float[] {-MenuHalfSize, -MenuHalfSize, MenuHalfSize, -MenuHalfSize,
                                        -MenuHalfSize, MenuHalfSize, MenuHalfSize, MenuHalfSize};
            #endregion

            #region SnoozeCoords
            int SnoozeHalfWidth = 64 / VGAMultiplier,
                SnoozeHalfHeight = 128 / VGAMultiplier;
            SnoozeCoords = new float[] {-SnoozeHalfWidth, -SnoozeHalfHeight, SnoozeHalfWidth, -SnoozeHalfHeight,
                                        -SnoozeHalfWidth, SnoozeHalfHeight, SnoozeHalfWidth, SnoozeHalfHeight};
            #endregion

            #endregion

            #region Position of Alarm Setup Buttons

            btnUpHour.Left = btnDownHour.Left = (Screen.PrimaryScreen.Bounds.Width / 2 - btnUpHour.Width) / 2;

            btnUpMinute.Left = btnDownMinute.Left = Screen.PrimaryScreen.Bounds.Width / 2 + ((Screen.PrimaryScreen.Bounds.Width / 2 - btnUpHour.Width) / 2);

            HourDigitOne.Left = btnUpHour.Left - HourDigitOne.Width / 2;
            HourDigitTwo.Left = HourDigitOne.Right;

            MinuteDigitOne.Left = btnUpMinute.Left - MinuteDigitOne.Width / 2;
            MinuteDigitTwo.Left = MinuteDigitOne.Right;

            SwitchAMPM.Left = HourDigitTwo.Right + (MinuteDigitOne.Left - HourDigitTwo.Right - SwitchAMPM.Width) / 2;

            aAlarm.Left = aBeep.Left = aBirds.Left = aBuzzer.Left = 0;
            aCooCoo.Left = aDog.Left = aRiver.Left = aWindChimes.Left = Screen.PrimaryScreen.Bounds.Width - aWindChimes.Width;

            btnMath.Left = aWindChimes.Right - btnMath.Width;

            #endregion

            SystemCalls.SendKey(SystemCalls.VK_NONAME);
            menuTurnOff.TextFont = new Font("Arial", 40, FontStyle.Regular);
            menuTurnOff.RotationAngle = 90;

            LoadSettings();
            updateTimer.Enabled = true;
        }

        #region Image MGMT
        public static Bitmap getImage(string fileName)
        {
            return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("NightStand.Images.{0}", fileName)));
        }
        #endregion

        private void LoadSettings()
        {
            appPath = new System.IO.FileInfo(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath).DirectoryName + @"\NightStandLauncher.exe";

            #region AC Setting
            switchAC = Settings.GetSetting("StartOnAC", false);

            UnRegisterStartupApplication();
            //kill the launcher if it is running.
            ProcessWrapper[] AllProcs = ProcessWrapper.GetProcesses();
            foreach (ProcessWrapper proc in AllProcs)
            {
                if (proc.ProcessName.Equals("NightStandLauncher.exe"))
                {
                    proc.Kill();
                }
            }
            if (switchAC)
            {
                RegisterStartupApplication();
                //if AC is coming on, start the launcher to start NightStand the first possible opportunity
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = appPath;
                proc.Start();
                proc.Dispose();
            }
            #endregion

            #region AM/PM Time Setting
            is12Hour = Settings.GetSetting("TimeMode", true);
            #endregion

            #region Color Settings
            colorRed.Value = Settings.GetSetting("Red", 255);
            colorGreen.Value = Settings.GetSetting("Green", 255);
            colorBlue.Value = Settings.GetSetting("Blue", 255);
            panelColor.BackColor = Color.FromArgb(colorRed.Value, colorGreen.Value, colorBlue.Value);
            colorR = colorRed.Value / 255.0f;
            colorG = colorGreen.Value / 255.0f;
            colorB = colorBlue.Value / 255.0f;
            #endregion

            if (is12Hour) btnTime.Background = getImage("12Hour.jpg");
            else btnTime.Background = getImage("24Hour.jpg");


            #region Start On AC Power Setting
            btnAC.Background = getImage("Off.jpg");
            if (switchAC) btnAC.Background = getImage("On.jpg");
            #endregion

            #region KeepAwake Setting
            switchAwake = Settings.GetSetting("KeepAwake", true);
            btnAwake.Background = getImage("Off.jpg");
            if (awakeTimer != null) awakeTimer.Dispose();
            if (switchAwake)
            {
                btnAwake.Background = getImage("On.jpg");
                awakeTimer = new System.Threading.Timer(IdleReset, null, 0, 8000);
            }
            #endregion

            #region Alarm Settings
            switchAlarm = Settings.GetSetting("AlarmSet", false);
            btnAlarm.Background = getImage("Off.jpg");

            string progName = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;
            SystemCalls.UnscheduleApplicationLaunch(progName);

            #endregion

            #region Flip Screen Setting
            flipScreen = Settings.GetSetting("FlipScreen", false);
            if (flipScreen) btnFlip.Background = getImage("On.jpg");
            else btnFlip.Background = getImage("Off.jpg");
            #endregion

            #region Math Setting
            switchMath = Settings.GetSetting("DoMath", true);
            if (switchMath) btnMath.Background = getImage("On.jpg");
            else btnMath.Background = getImage("Off.jpg");
            #endregion

            if (switchAlarm)
            {
                btnAlarm.Background = getImage("On.jpg");

                btnSetupAlarm.Show();

                alarmTime = DateTime.Parse(Settings.GetSetting("AlarmTime", "12:00 AM"));
                soundToPlay = Settings.GetSetting("SoundToPlay", "Birds");

                if (alarmTime.AddMinutes(1) < DateTime.Now)
                {
                    alarmTime = alarmTime.AddDays(1);
                }

                Hour = Convert.ToInt32(alarmTime.ToString("hh"));
                Minute = alarmTime.Minute;
                if (Convert.ToInt32(alarmTime.ToString("HH")) < 12)
                {
                    switchAM = true;
                    SwitchAMPM.Background = getImage("SwitchAM.jpg");
                }
                else
                {
                    switchAM = false;
                    SwitchAMPM.Background = getImage("SwitchPM.jpg");
                }

                #region Two-digit hour display
                if (Hour > 9) HourDigitOne.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
                else HourDigitOne.Background = null;

                HourDigitTwo.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(1) + ".png");
                MinuteDigitOne.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
                MinuteDigitTwo.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(1) + ".png");
                #endregion

                SystemCalls.ScheduleApplication(progName, soundToPlay, alarmTime);
                alarmSet = true;
            }
        }

        private void OrientationWatcher_Changed(object sender, Microsoft.WindowsMobile.Status.ChangeEventArgs args)
        {
            //Orientation changed, get the new orientation
            newOrientation = (int)args.NewValue;

            if (inMenu) ChangeToLandscape(0);
            else if (newOrientation == 90) ChangeToLandscape(flipScreen ? 180 : 0);
            else if (newOrientation == 270) ChangeToLandscape(flipScreen ? 0 : 180);
        }

        /// <summary>
        /// method to set the orientation 
        /// </summary>
        public static void ChangeToLandscape(int angle)
        {
            try
            {
                switch (angle)
                {
                    case 0:
                        Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0;
                        break;
                    case 90:
                        Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle90;
                        break;
                    case 180:
                        Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle180;
                        break;
                    case 270:
                        Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle270;
                        break;
                    default:
                        break;
                }
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\System\\GDI\\ROTATION", "Angle", angle, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch
            {
            }
        }

        private void InitializeOpenGL()
        {
            myDisplay = OpenGLES.egl.GetDisplay(OpenGLES.EGLNativeDisplayType.Default);
            int major, minor;
            OpenGLES.egl.Initialize(myDisplay, out major, out minor);

            OpenGLES.EGLConfig[] configs = new OpenGLES.EGLConfig[10];
            int count;
            int[] attribList = new int[] {
				OpenGLES.EGL.EGL_RED_SIZE, 5,
				OpenGLES.EGL.EGL_GREEN_SIZE, 6,
				OpenGLES.EGL.EGL_BLUE_SIZE, 5,
				OpenGLES.EGL.EGL_DEPTH_SIZE, 16, 
				OpenGLES.EGL.EGL_SURFACE_TYPE, OpenGLES.EGL.EGL_WINDOW_BIT,
                OpenGLES.EGL.EGL_STENCIL_SIZE, OpenGLES.EGL.EGL_DONT_CARE, 
				OpenGLES.EGL.EGL_NONE, OpenGLES.EGL.EGL_NONE 
			};
            if (!OpenGLES.egl.ChooseConfig(myDisplay, attribList, configs, configs.Length, out count) || (count < 1))
            {
                throw new InvalidOperationException("Unable to choose config.");
            }
            OpenGLES.EGLConfig myConfig = configs[0];

            mySurface = OpenGLES.egl.CreateWindowSurface(myDisplay, myConfig, Handle, null);

            // Create the GL context for the surface.
            myContext = OpenGLES.egl.CreateContext(myDisplay, myConfig, OpenGLES.EGLContext.None, null);
            OpenGLES.egl.MakeCurrent(myDisplay, mySurface, mySurface, myContext);

            OpenGLES.gl.ClearColor(0, 0, 0, 1);
            OpenGLES.gl.ClearStencil(0);
            OpenGLES.gl.ShadeModel(OpenGLES.gl.GL_SMOOTH);
            OpenGLES.gl.ClearDepthf(1.0f);
            OpenGLES.gl.Enable(OpenGLES.gl.GL_TEXTURE_2D);
            OpenGLES.gl.Enable(OpenGLES.gl.GL_ALPHA_TEST);
            OpenGLES.gl.DepthFunc(OpenGLES.gl.GL_LEQUAL);
            OpenGLES.gl.AlphaFunc(OpenGLES.gl.GL_GREATER, 0.1f);
            OpenGLES.gl.BlendFunc(OpenGLES.gl.GL_SRC_ALPHA, OpenGLES.gl.GL_ONE_MINUS_SRC_ALPHA);
            OpenGLES.gl.Hint(OpenGLES.gl.GL_PERSPECTIVE_CORRECTION_HINT, OpenGLES.gl.GL_NICEST);
            OpenGLES.gl.Disable(OpenGLES.gl.GL_CULL_FACE);

            OpenGLES.gl.Viewport(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        }

        private void LoadImages()
        {
            for (int x = 0; x < 10; x++) Digits[x] = OpenGLES.Texture.LoadStream(getStream(string.Format("NightStand.Images.{0}.png", x)), true);
            for (int x = 0; x < 7; x++) Days[x] = OpenGLES.Texture.LoadStream(getStream(string.Format("NightStand.Images.D{0}.png", x)), true);

            Blank = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.Blank.png"), true);

            Colon[0] = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.Colon_Off.png"), true);
            Colon[1] = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.Colon.png"), true);

            AMPM[0] = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.AM.png"), true);
            AMPM[1] = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.PM.png"), true);

            menuIcon = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.menuIcon.png"), true);
            closeIcon = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.btnExit.png"), true);
            Alarm = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.Alarm.png"), true);
            snoozeIcon = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.btnSnooze.png"), true);
            dismissIcon = OpenGLES.Texture.LoadStream(getStream("NightStand.Images.btnDismiss.png"), true);
        }

        private System.IO.Stream getStream(string name)
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
        }

        private double DEGREES_TO_RADIANS(double angle)
        {
            return angle / 180 * Math.PI;
        }

        /// <summary>
        /// An approximation of setting up a 3D view.
        /// </summary>
        private void SetupViewWithZoom()
        {
            OpenGLES.gl.Enable(OpenGLES.gl.GL_DEPTH_TEST);

            OpenGLES.gl.MatrixMode(OpenGLES.gl.GL_PROJECTION);
            OpenGLES.gl.LoadIdentity();

            float draw2D = 0.1f * (float)Math.Tan(DEGREES_TO_RADIANS(60) / 2);
            Rectangle scr = Screen.PrimaryScreen.Bounds;
            OpenGLES.gl.Frustumf(-draw2D, draw2D, -draw2D / ((float)scr.Size.Width / scr.Size.Height), draw2D / ((float)scr.Size.Width / scr.Size.Height), 0.1f, 1000f);

            OpenGLES.gl.MatrixMode(OpenGLES.gl.GL_MODELVIEW);
            OpenGLES.gl.LoadIdentity();
        }

        private void SetupView(float zNear, float zFar)
        {
            OpenGLES.gl.MatrixMode(OpenGLES.gl.GL_PROJECTION);
            OpenGLES.gl.LoadIdentity();
            OpenGLES.gl.Orthof(0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, 0, zNear, zFar);
            OpenGLES.gl.MatrixMode(OpenGLES.gl.GL_MODELVIEW);
            OpenGLES.gl.LoadIdentity();
        }

        private void SetupViewForText(float zNear, float zFar)
        {
            OpenGLES.gl.Disable(OpenGLES.gl.GL_TEXTURE_2D);

            OpenGLES.gl.MatrixMode(OpenGLES.gl.GL_PROJECTION);
            OpenGLES.gl.LoadIdentity();
            OpenGLES.gl.Orthof(0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, 0, zNear, zFar);
        }

        private void DrawGLScene()
        {
            if (inMenu) ChangeToLandscape(0);
            else if (newOrientation == 90) ChangeToLandscape(flipScreen ? 180 : 0);
            else if (newOrientation == 270) ChangeToLandscape(flipScreen ? 0 : 180);

            if (firstStart)
            {
                firstStart = false;
                ChangeToLandscape(flipScreen ? 0 : 180);
            }

            SetupView(-10, 10);
            OpenGLES.gl.Translatef(0, 0, 0);
            OpenGLES.gl.Enable(OpenGLES.gl.GL_BLEND);
            OpenGLES.gl.Color4f(0, 0, 0, 1);

            if (is12Hour) time = DateTime.Now.ToString("hhmm");
            else time = DateTime.Now.ToString("HHmm");

            if (!inAlarm && !inMathMenu)
            {
                OpenGLES.gl.PushMatrix();
                OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
                OpenGLES.gl.Translatef(MenuCoords[6], MenuCoords[6], 0);
                Draw.Rectangle(MenuCoords, menuIcon, Draw.TexCoordsV);
                OpenGLES.gl.PopMatrix();

                OpenGLES.gl.PushMatrix();
                OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
                OpenGLES.gl.Translatef(MenuCoords[6], Screen.PrimaryScreen.Bounds.Height - MenuCoords[6], 0);
                Draw.Rectangle(MenuCoords, closeIcon, Draw.TexCoordsV);
                OpenGLES.gl.PopMatrix();
            }

            #region Hourly Display
            if (is12Hour)
            {
                OpenGLES.gl.PushMatrix();
                OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
                OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2 - DigitCoords[6], Screen.PrimaryScreen.Bounds.Height / 2 - DigitCoords[6] * 2, 0);
                Draw.Rectangle(AMPMCoords, (Convert.ToInt32(DateTime.Now.ToString("HH")) < 12) ? AMPM[0] : AMPM[1], Draw.TexCoordsV);
                OpenGLES.gl.PopMatrix();
            }
            #endregion

            #region Alarm Toggle
            if (switchAlarm)
            {
                OpenGLES.gl.PushMatrix();
                OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
                OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2 - DigitCoords[6], Screen.PrimaryScreen.Bounds.Height / 2 + DigitCoords[6] * 2, 0);
                Draw.Rectangle(AMPMCoords, Alarm, Draw.TexCoordsV);
                OpenGLES.gl.PopMatrix();
            }
            else
            {
                OpenGLES.gl.PushMatrix();
                OpenGLES.gl.Color4f(colorR / 5, colorG / 5, colorB / 5, 1);
                OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2 - DigitCoords[6], Screen.PrimaryScreen.Bounds.Height / 2 + DigitCoords[6] * 2, 0);
                Draw.Rectangle(AMPMCoords, Alarm, Draw.TexCoordsV);
                OpenGLES.gl.PopMatrix();
            }
            #endregion

            #region Day Toggle
            for (int i = 0; i < 7; i++)
            {
                OpenGLES.gl.PushMatrix();
                OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2 + DigitCoords[6] + AMPMCoords[6], DigitCoords[6] / 2 * (7 - i), 0);
                OpenGLES.gl.Color4f(colorR / 5, colorG / 5, colorB / 5, 1);
                Draw.Rectangle(AMPMCoords, Days[i], Draw.TexCoordsV);
                OpenGLES.gl.PopMatrix();
            }

            int iday = (int)DateTime.Now.DayOfWeek;
            OpenGLES.gl.PushMatrix();
            OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2 + DigitCoords[6] + AMPMCoords[6], DigitCoords[6] / 2 * (7 - iday), 0);
            OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
            Draw.Rectangle(AMPMCoords, Days[iday], Draw.TexCoordsV);
            OpenGLES.gl.PopMatrix();
            #endregion

            #region Time Drawing
            OpenGLES.gl.PushMatrix();
            OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - DigitCoords[6], 0);

            OpenGLES.gl.Color4f(colorR / 5, colorG / 5, colorB / 5, 1);
            Draw.Rectangle(DigitCoords, Blank, Draw.TexCoordsV);

            OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
            Draw.Rectangle(DigitCoords, Digits[Convert.ToInt32(time.Substring(2, 1))], Draw.TexCoordsV);

            OpenGLES.gl.PopMatrix();

            OpenGLES.gl.PushMatrix();
            OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - DigitCoords[6] * 2, 0);

            OpenGLES.gl.Color4f(colorR / 5, colorG / 5, colorB / 5, 1);
            Draw.Rectangle(DigitCoords, Blank, Draw.TexCoordsV);

            OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);

            Draw.Rectangle(DigitCoords, Digits[Convert.ToInt32(time.Substring(3, 1))], Draw.TexCoordsV);

            OpenGLES.gl.PopMatrix();

            OpenGLES.gl.PushMatrix();
            OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2, 0);

            OpenGLES.gl.Color4f(colorR, colorG, colorB, 0.4f);
            Draw.Rectangle(DigitCoords, Colon[0], Draw.TexCoordsV);

            if (ColonOn)
            {
                OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
                Draw.Rectangle(DigitCoords, Colon[1], Draw.TexCoordsV);
            }

            OpenGLES.gl.PopMatrix();

            OpenGLES.gl.PushMatrix();
            OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 + DigitCoords[6] * 2, 0);

            OpenGLES.gl.Color4f(colorR / 5, colorG / 5, colorB / 5, 1);
            Draw.Rectangle(DigitCoords, Blank, Draw.TexCoordsV);

            OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
            Draw.Rectangle(DigitCoords, Digits[Convert.ToInt32(time.Substring(0, 1))], Draw.TexCoordsV);
            OpenGLES.gl.PopMatrix();

            OpenGLES.gl.PushMatrix();
            OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 + DigitCoords[6], 0);

            OpenGLES.gl.Color4f(colorR / 5, colorG / 5, colorB / 5, 1);
            Draw.Rectangle(DigitCoords, Blank, Draw.TexCoordsV);

            OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
            Draw.Rectangle(DigitCoords, Digits[Convert.ToInt32(time.Substring(1, 1))], Draw.TexCoordsV);
            OpenGLES.gl.PopMatrix();

            #endregion

            #region Alarm Buttons
            if (inAlarm && !inMathMenu)
            {
                OpenGLES.gl.PushMatrix();
                OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
                OpenGLES.gl.Translatef(SnoozeCoords[6], Screen.PrimaryScreen.Bounds.Height / 2, 0);
                Draw.Rectangle(SnoozeCoords, snoozeIcon, Draw.TexCoordsV);
                OpenGLES.gl.PopMatrix();

                if (!switchMath)
                {
                    OpenGLES.gl.PushMatrix();
                    OpenGLES.gl.Color4f(colorR, colorG, colorB, 1);
                    OpenGLES.gl.Translatef(Screen.PrimaryScreen.Bounds.Width - SnoozeCoords[6], Screen.PrimaryScreen.Bounds.Height / 2, 0);
                    Draw.Rectangle(SnoozeCoords, dismissIcon, Draw.TexCoordsV);
                    OpenGLES.gl.PopMatrix();
                }
            }
            #endregion
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            updateTimer.Enabled = false;
            DrawGLScene();
            OpenGLES.egl.SwapBuffers(myDisplay, mySurface);
            OpenGLES.gl.Clear(OpenGLES.gl.GL_COLOR_BUFFER_BIT | OpenGLES.gl.GL_DEPTH_BUFFER_BIT);
            updateTimer.Enabled = true;

        }

        protected override void OnActivated(EventArgs e)
        {
            SystemCalls.SetSystemPowerState(null, SystemCalls.PowerState.POWER_STATE_ON, SystemCalls.DevicePowerFlags.POWER_FORCE);
            SystemCalls.SetFullScreen(true, this);
            updateTimer.Enabled = true;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            ChangeToLandscape(0);
            updateTimer.Enabled = false;
            timeChangeTimer.Enabled = false;
            firstStart = true;
            if (mPlayer != null) mPlayer.Stop();
            SystemCalls.SetFullScreen(false, this);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (mPlayer != null) mPlayer.Stop();
            SystemCalls.SetFullScreen(false, this);
            OpenGLES.egl.DestroySurface(myDisplay, mySurface);
            OpenGLES.egl.DestroyContext(myDisplay, myContext);
            OpenGLES.egl.Terminate(myDisplay);
            this.Dispose();
            Application.Exit();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!inAlarm && !inMathMenu)
            {
                if (new Rectangle(0, 0, (int)MenuCoords[6] * 2, (int)MenuCoords[6] * 2).Contains(new Point(e.X, e.Y)))
                {
                    inMenu = true;
                    ChangeToLandscape(0);
                    menuPanel.Show();
                    updateTimer.Enabled = false;
                }
                else if (new Rectangle(0, this.Height - (int)MenuCoords[6] * 2, (int)MenuCoords[6] * 2, (int)MenuCoords[6] * 2).Contains(new Point(e.X, e.Y)))
                {
                    this.Close();
                }
            }
            else
            {
                if (inAlarm)
                {
                    if (new Rectangle(0, (int)(this.Height / 2 - SnoozeCoords[7]), (int)(SnoozeCoords[6] * 2), (int)(SnoozeCoords[7] * 2)).Contains(new Point(e.X, e.Y)))
                    {
                        inAlarm = false;
                        if (mPlayer != null) mPlayer.Stop();
                        alarmTime = DateTime.Now.AddMinutes(5);
                        string progName = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;
                        SystemCalls.UnscheduleApplicationLaunch(progName);
                        SystemCalls.ScheduleApplication(progName, soundToPlay, alarmTime);
                        Settings.PutSetting("AlarmTime", alarmTime.ToString());
                        Settings.PutSetting("SoundToPlay", soundToPlay);
                        if (switchAwake || awakeTimer == null) return;
                        awakeTimer.Dispose();
                    }
                }
                if (inAlarm && switchMath)
                {
                    inMathMenu = true;
                    createMathProblem();
                    menuTurnOff.Show();
                }
                else if (inAlarm && !switchMath)
                {
                    if (new Rectangle(Screen.PrimaryScreen.Bounds.Width - (int)(SnoozeCoords[6] * 2), (int)(this.Height / 2 - SnoozeCoords[7]), (int)(SnoozeCoords[6] * 2), (int)(SnoozeCoords[7] * 2)).Contains(new Point(e.X, e.Y)))
                    {
                        TurnOffAlarm();
                    }
                }
            }
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
            ColonOn = !ColonOn;
            if (updateTimer.Interval < 50) updateTimer.Interval = 50;
            else if (updateTimer.Interval < 500) updateTimer.Interval = 500;

            if (alarmSet && alarmTime <= DateTime.Now && !inAlarm)
            {
                SystemCalls.SetSystemPowerState(null, SystemCalls.PowerState.POWER_STATE_ON, SystemCalls.DevicePowerFlags.POWER_FORCE);
                inAlarm = true;
                if (mPlayer != null)
                {
                    mPlayer.Stop();
                    mPlayer.Stream.Dispose();
                    mPlayer.Dispose();
                    
                }
                if(!switchAwake) awakeTimer = new System.Threading.Timer(IdleReset, null, 0, 8000);
                mPlayer = new System.Media.SoundPlayer(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("NightStand.Sounds.{0}.wav", soundToPlay)));
                mPlayer.PlayLooping();
            }
        }

        private static void IdleReset(object state)
        {
            SystemCalls.SystemIdleTimerReset();
        }

        #region Settings and Additional Panels

        private void timeChangeTimer_Tick(object sender, EventArgs e)
        {
            if (moveDirection == MoveDirection.HourUp)
            {
                Hour++;
                if (Hour == 13) Hour = 1;
            }
            else if (moveDirection == MoveDirection.HourDown)
            {
                Hour--;
                if (Hour == 0) Hour = 12;
            }
            else if (moveDirection == MoveDirection.MinuteUp)
            {
                Minute++;
                if (Minute == 60) Minute = 0;
            }
            else if (moveDirection == MoveDirection.MinuteDown)
            {
                Minute--;
                if (Minute == -1) Minute = 59;
            }

            if (Hour > 9) HourDigitOne.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
            else HourDigitOne.Background = null;
            HourDigitTwo.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(1) + ".png");
            MinuteDigitOne.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
            MinuteDigitTwo.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(1) + ".png");

            elapsedTime += timeChangeTimer.Interval;
            if (elapsedTime % 1000 < timeChangeTimer.Interval)
            {
                timeChangeTimer.Interval -= 50;
            }
            timeChangeTimer.Interval = Math.Max(timeChangeTimer.Interval, 100);
        }

        #region Slider Events for Time and Color
        private void colorRed_ValueChanged(object sender, EventArgs e)
        {
            panelColor.BackColor = Color.FromArgb(colorRed.Value, colorGreen.Value, colorBlue.Value);
        }

        private void colorGreen_ValueChanged(object sender, EventArgs e)
        {
            panelColor.BackColor = Color.FromArgb(colorRed.Value, colorGreen.Value, colorBlue.Value);
        }

        private void colorBlue_ValueChanged(object sender, EventArgs e)
        {
            panelColor.BackColor = Color.FromArgb(colorRed.Value, colorGreen.Value, colorBlue.Value);
        }
        #endregion

        private void btnTime_MouseDown(object sender, MouseEventArgs e)
        {
            is12Hour = !is12Hour;
            if (is12Hour) btnTime.Background = getImage("12Hour.jpg");
            else btnTime.Background = getImage("24Hour.jpg");
            Settings.PutSetting("TimeMode", is12Hour);
        }

        private void btnBack_MouseDown(object sender, MouseEventArgs e)
        {
            Settings.PutSetting("Red", colorRed.Value);
            Settings.PutSetting("Green", colorGreen.Value);
            Settings.PutSetting("Blue", colorBlue.Value);
            menuPanel.Hide();
            colorR = colorRed.Value / 255.0f;
            colorG = colorGreen.Value / 255.0f;
            colorB = colorBlue.Value / 255.0f;
            inMenu = false;
            ChangeToLandscape(flipScreen ? 0 : 180);
            updateTimer.Enabled = true;
        }

        private void btnAlarm_MouseDown(object sender, MouseEventArgs e)
        {
            switchAlarm = !switchAlarm;
            if (switchAlarm)
            {
                alarmSet = false;
                alarmTime = DateTime.Parse("12:00 AM");
                if (alarmTime < DateTime.Now) alarmTime = alarmTime.AddDays(1);
                switchAM = true;
                if (switchAM) SwitchAMPM.Background = getImage("SwitchAM.jpg");
                else SwitchAMPM.Background = getImage("SwitchPM.jpg");
                Hour = Convert.ToInt32(alarmTime.ToString("hh"));
                Minute = alarmTime.Minute;
                #region Two-digit hour display
                if (Hour > 9) HourDigitOne.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
                else HourDigitOne.Background = null;
                HourDigitTwo.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(1) + ".png");
                MinuteDigitOne.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
                MinuteDigitTwo.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(1) + ".png");
                #endregion
                btnAlarm.Background = getImage("On.jpg");
                btnSetupAlarm.Show();
            }
            else
            {
                alarmSet = false;
                btnSetupAlarm.Hide();
                btnAlarm.Background = getImage("Off.jpg");
                string progName = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;
                SystemCalls.UnscheduleApplicationLaunch(progName);
            }
            Settings.PutSetting("AlarmSet", switchAlarm);
        }

        private void btnSetupAlarm_MouseDown(object sender, MouseEventArgs e)
        {
            menuSetupAlarm.Show();
        }

        #region Setup Alarm Panel
        private void btnBackAlarm_MouseDown(object sender, MouseEventArgs e)
        {
            menuSetupAlarm.Hide();

            alarmTime = DateTime.Parse(Hour.ToString() + ":" + Minute.ToString() + (switchAM ? "AM" : "PM"));

            if (alarmTime < DateTime.Now)
            {
                alarmTime = alarmTime.AddDays(1);
            }
            string progName = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;
            SystemCalls.UnscheduleApplicationLaunch(progName);
            SystemCalls.ScheduleApplication(progName, soundToPlay, alarmTime);
            Settings.PutSetting("AlarmTime", alarmTime.ToString());
            Settings.PutSetting("SoundToPlay", soundToPlay);
            alarmSet = true;
        }

        private void SwitchAMPM_MouseDown(object sender, MouseEventArgs e)
        {
            switchAM = !switchAM;
            if (switchAM) SwitchAMPM.Background = getImage("SwitchAM.jpg");
            else SwitchAMPM.Background = getImage("SwitchPM.jpg");
        }

        private void btnUpHour_MouseDown(object sender, MouseEventArgs e)
        {
            elapsedTime = 0;
            timeChangeTimer.Interval = 300;
            Hour++;
            if (Hour == 13) Hour = 1;
            if (Hour > 9) HourDigitOne.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
            else HourDigitOne.Background = null;
            HourDigitTwo.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(1) + ".png");
            moveDirection = MoveDirection.HourUp;
            timeChangeTimer.Enabled = true;
        }

        private void btnDownHour_MouseDown(object sender, MouseEventArgs e)
        {
            elapsedTime = 0;
            timeChangeTimer.Interval = 300;
            Hour--;
            if (Hour == 0) Hour = 12;
            if (Hour > 9) HourDigitOne.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
            else HourDigitOne.Background = null;
            HourDigitTwo.Background = getImage(Hour.ToString().PadLeft(2, '0').Substring(1) + ".png");
            moveDirection = MoveDirection.HourDown;
            timeChangeTimer.Enabled = true;
        }

        private void btnUpMinute_MouseDown(object sender, MouseEventArgs e)
        {
            elapsedTime = 0;
            timeChangeTimer.Interval = 300;
            Minute++;
            if (Minute == 60) Minute = 0;
            MinuteDigitOne.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
            MinuteDigitTwo.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(1) + ".png");
            moveDirection = MoveDirection.MinuteUp;
            timeChangeTimer.Enabled = true;
        }

        private void btnDownMinute_MouseDown(object sender, MouseEventArgs e)
        {
            elapsedTime = 0;
            timeChangeTimer.Interval = 300;
            Minute--;
            if (Minute == -1) Minute = 59;
            MinuteDigitOne.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(0, 1) + ".png");
            MinuteDigitTwo.Background = getImage(Minute.ToString().PadLeft(2, '0').Substring(1) + ".png");
            moveDirection = MoveDirection.MinuteDown;
            timeChangeTimer.Enabled = true;
        }

        private void btnUpHour_MouseUp(object sender, MouseEventArgs e)
        {
            timeChangeTimer.Enabled = false;
            moveDirection = MoveDirection.None;
        }

        private void btnUpMinute_MouseUp(object sender, MouseEventArgs e)
        {
            timeChangeTimer.Enabled = false;
            moveDirection = MoveDirection.None;
        }

        private void btnDownMinute_MouseUp(object sender, MouseEventArgs e)
        {
            timeChangeTimer.Enabled = false;
            moveDirection = MoveDirection.None;
        }

        private void btnDownHour_MouseUp(object sender, MouseEventArgs e)
        {
            timeChangeTimer.Enabled = false;
            moveDirection = MoveDirection.None;
        }

        private void btnAnswerTwo_MouseDown(object sender, MouseEventArgs e)
        {
            if (btnAnswerTwo.TextToDraw == rightAnswer.ToString())
            {
                TurnOffAlarm();
            }
            else
            {
                createMathProblem();
            }

        }

        private void btnAnswerOne_MouseDown(object sender, MouseEventArgs e)
        {
            if (btnAnswerOne.TextToDraw == rightAnswer.ToString())
            {
                TurnOffAlarm();
            }
            else
            {
                createMathProblem();
            }
        }

        private void btnAwake_MouseDown(object sender, MouseEventArgs e)
        {
            switchAwake = !switchAwake;

            btnAwake.Background = getImage("Off.jpg");
            if (awakeTimer != null) awakeTimer.Dispose();
            if (switchAwake)
            {
                btnAwake.Background = getImage("On.jpg");
                awakeTimer = new System.Threading.Timer(IdleReset, null, 0, 8000);
            }

            Settings.PutSetting("KeepAwake", switchAwake);
        }

        private void btnAC_MouseDown(object sender, MouseEventArgs e)
        {
            switchAC = !switchAC;
            if (switchAC)
            {
                btnAC.Background = getImage("On.jpg");
                RegisterStartupApplication();

                //if AC is coming on, start the launcher to start NightStand the first possible opportunity
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = appPath;
                proc.Start();
                proc.Dispose();
            }
            else
            {
                btnAC.Background = getImage("Off.jpg");
                UnRegisterStartupApplication();

                //kill the launcher if it is running.
                ProcessWrapper[] AllProcs = ProcessWrapper.GetProcesses();
                foreach (ProcessWrapper proc in AllProcs)
                {
                    if (proc.ProcessName.Equals("NightStandLauncher.exe"))
                    {
                        proc.Kill();
                    }
                }
            }
            Settings.PutSetting("StartOnAC", switchAC);
        }

        private void btnFlip_MouseDown(object sender, MouseEventArgs e)
        {
            flipScreen = !flipScreen;

            if (flipScreen) btnFlip.Background = getImage("On.jpg");
            else btnFlip.Background = getImage("Off.jpg");

            Settings.PutSetting("FlipScreen", flipScreen);
        }

        private void btnMath_MouseDown(object sender, MouseEventArgs e)
        {
            switchMath = !switchMath;

            if (switchMath) btnMath.Background = getImage("On.jpg");
            else btnMath.Background = getImage("Off.jpg");

            Settings.PutSetting("DoMath", switchMath);
        }

        private void TurnOffAlarm()
        {
            alarmSet = false;
            inAlarm = false;
            if (mPlayer != null) mPlayer.Stop();
            menuTurnOff.Hide();
            inMathMenu = false;
            switchAlarm = false;
            btnSetupAlarm.Hide();
            btnAlarm.Background = getImage("Off.jpg");
            Settings.PutSetting("AlarmSet", switchAlarm);
            string progName = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;
            SystemCalls.UnscheduleApplicationLaunch(progName);
            if (!switchAwake && awakeTimer != null) awakeTimer.Dispose();
        }
        #endregion

        #endregion

        #region Startup methods
        private static string GetApplicationLinkPath()
        {
            return System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Startup),
                System.IO.Path.ChangeExtension(System.IO.Path.GetFileName("NightStandLauncher"), ".lnk"));
        }

        private static void UnRegisterStartupApplication()
        {
            string linkPath = GetApplicationLinkPath();
            try
            {
                System.IO.File.Delete(linkPath);
            }
            catch (Exception) { }
        }

        private static void RegisterStartupApplication()
        {
            string linkPath = GetApplicationLinkPath();

            string targetPath = new System.IO.FileInfo(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath).DirectoryName + @"\NightStandLauncher.exe";
            string applicationPathListString = string.Format("\"{0}\"", targetPath);

            SystemCalls.SHCreateShortcut(linkPath, applicationPathListString);
        }
        #endregion

        #region Math Electives Methods
        private void createMathProblem()
        {
            Random rnd = new Random();
            string sign = getSign();
            int num1 = rnd.Next(200);
            int num2 = rnd.Next(200);

            if (sign == "+") rightAnswer = num1 + num2;
            else rightAnswer = num1 - num2;

            menuTurnOff.TextToDraw = num1.ToString() + sign + num2;
            int random = rnd.Next(100);
            if (random > 50)
            {
                btnAnswerOne.TextToDraw = rightAnswer.ToString();
                btnAnswerTwo.TextToDraw = (rightAnswer + rnd.Next(-100, 100)).ToString();
            }
            else
            {
                btnAnswerOne.TextToDraw = (rightAnswer + rnd.Next(-100, 100)).ToString();
                btnAnswerTwo.TextToDraw = rightAnswer.ToString();
            }
        }

        private string getSign()
        {
            Random rnd = new Random();
            int num1 = rnd.Next(100);
            if (num1 > 50)
                return "+";
            else
                return "-";
        }
        #endregion

        private int rightAnswer;


        private void ResetSound()
        {
            aAlarmCheck.Background = getImage("sOff.jpg");
            aBeepCheck.Background = getImage("sOff.jpg");
            aBirdsCheck.Background = getImage("sOff.jpg");
            aBuzzerCheck.Background = getImage("sOff.jpg");
            aCooCooCheck.Background = getImage("sOff.jpg");
            aDogCheck.Background = getImage("sOff.jpg");
            aRiverCheck.Background = getImage("sOff.jpg");
            aWindChimesCheck.Background = getImage("sOff.jpg");
        }

        private void Alarm_MouseDown(object sender, MouseEventArgs e)
        {
            ResetSound();
            CALMENO.CustomPanel cP = (CALMENO.CustomPanel)sender;
            soundToPlay = cP.Name.Substring(1);
            ((CALMENO.CustomPanel)cP.Controls[0]).Background = getImage("sOn.jpg");
        }

        #region Alarm Preview
        private string lastPlay = "";

        private void ResetPreviewSound()
        {
            aAlarmPlay.Background = getImage("sPOff.jpg");
            aBeepPlay.Background = getImage("sPOff.jpg");
            aBirdsPlay.Background = getImage("sPOff.jpg");
            aBuzzerPlay.Background = getImage("sPOff.jpg");
            aCooCooPlay.Background = getImage("sPOff.jpg");
            aDogPlay.Background = getImage("sPOff.jpg");
            aRiverPlay.Background = getImage("sPOff.jpg");
            aWindChimesPlay.Background = getImage("sPOff.jpg");
        }
        private void AlarmPreview_MouseDown(object sender, MouseEventArgs e)
        {
            ResetPreviewSound();
            CALMENO.CustomPanel sent = (CALMENO.CustomPanel)sender;
            CALMENO.CustomPanel cP = (CALMENO.CustomPanel)sent.Parent;
            string previewSound = cP.Name.Substring(1);
            if (lastPlay != previewSound)
            {
                sent.Background = getImage("sPOn.jpg");
                lastPlay = previewSound;
                if (mPlayer != null) { mPlayer.Stop(); mPlayer.Stream.Dispose(); mPlayer.Dispose(); }
                mPlayer = new System.Media.SoundPlayer(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("NightStand.Sounds.{0}.wav", previewSound)));
                mPlayer.PlayLooping();
            }
            else
            {
                sent.Background = getImage("sPOff.jpg");
                lastPlay = "";
                if (mPlayer != null) mPlayer.Stop();
            }
        }
        #endregion
    }
}
