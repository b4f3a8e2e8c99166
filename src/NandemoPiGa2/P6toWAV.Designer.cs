using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NandemoPiGa2 {
	public partial class P6toWAV : System.Windows.Forms.Form {
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P6toWAV));
			this.textBoxMessenger = new System.Windows.Forms.TextBox();
			this.labelMessage = new System.Windows.Forms.Label();
			this.buttonMessenger = new System.Windows.Forms.Button();
			this.groupBoxMessage = new System.Windows.Forms.GroupBox();
			this.buttonMsgHelp = new System.Windows.Forms.Button();
			this.timerPlayWav = new System.Windows.Forms.Timer(this.components);
			this.groupBoxWav = new System.Windows.Forms.GroupBox();
			this.labelOfsHex = new System.Windows.Forms.Label();
			this.buttonWavPrevError = new System.Windows.Forms.Button();
			this.buttonWavNextError = new System.Windows.Forms.Button();
			this.checkBoxWavPointDraw = new System.Windows.Forms.CheckBox();
			this.buttonWavNextStartBit = new System.Windows.Forms.Button();
			this.buttonWavPrevStartBit = new System.Windows.Forms.Button();
			this.labelWavStartCnt = new System.Windows.Forms.Label();
			this.textBoxWavStartCnt = new System.Windows.Forms.TextBox();
			this.textBoxWavInfoSmpRate = new System.Windows.Forms.TextBox();
			this.labelWavColError = new System.Windows.Forms.Label();
			this.textBoxWavInfoBit = new System.Windows.Forms.TextBox();
			this.labelWavColHeader = new System.Windows.Forms.Label();
			this.textBoxWavInfoChannel = new System.Windows.Forms.TextBox();
			this.labelWavInfoBit = new System.Windows.Forms.Label();
			this.labelWavColEndMark = new System.Windows.Forms.Label();
			this.labelWavInfoSmprate = new System.Windows.Forms.Label();
			this.labelWavColGa = new System.Windows.Forms.Label();
			this.labelWavInfoChannel = new System.Windows.Forms.Label();
			this.labelWavColPi = new System.Windows.Forms.Label();
			this.labelWavColStartBit = new System.Windows.Forms.Label();
			this.groupBoxWavOut = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxBinDiv = new System.Windows.Forms.CheckBox();
			this.checkBoxNMonCut = new System.Windows.Forms.CheckBox();
			this.checkBoxMSXCas = new System.Windows.Forms.CheckBox();
			this.labelWavBinBaudText = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxWavBinBaud = new System.Windows.Forms.ComboBox();
			this.richTextBoxWavBin = new System.Windows.Forms.RichTextBox();
			this.buttonWavRevChange = new System.Windows.Forms.Button();
			this.buttonWavToWav = new System.Windows.Forms.Button();
			this.textBoxWavBinInfo = new System.Windows.Forms.TextBox();
			this.buttonWavToBin = new System.Windows.Forms.Button();
			this.buttonWavSetDefault = new System.Windows.Forms.Button();
			this.labelPiGaHzHz = new System.Windows.Forms.Label();
			this.textBoxWavBinPiGaHz = new System.Windows.Forms.TextBox();
			this.trackBarWavBinPiGaHz = new System.Windows.Forms.TrackBar();
			this.labelPiGaHzGa = new System.Windows.Forms.Label();
			this.trackBarThreshold = new System.Windows.Forms.TrackBar();
			this.labelThreshold = new System.Windows.Forms.Label();
			this.pictureBoxWav = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.trackBarWavScale = new System.Windows.Forms.TrackBar();
			this.labelWavScale = new System.Windows.Forms.Label();
			this.hScrollBarWavFile = new System.Windows.Forms.HScrollBar();
			this.buttonWavOpen = new System.Windows.Forms.Button();
			this.labelWavSrc = new System.Windows.Forms.Label();
			this.textBoxWavFile = new System.Windows.Forms.TextBox();
			this.toolTipRadioButtonAll = new System.Windows.Forms.ToolTip(this.components);
			this.radioButtonAuto = new System.Windows.Forms.RadioButton();
			this.radioButtonAll = new System.Windows.Forms.RadioButton();
			this.radioButtonCustomDiv = new System.Windows.Forms.RadioButton();
			this.radioButtonHI = new System.Windows.Forms.RadioButton();
			this.radioButtonLOW = new System.Windows.Forms.RadioButton();
			this.textBoxBinFile = new System.Windows.Forms.TextBox();
			this.labelSrc = new System.Windows.Forms.Label();
			this.buttonSrcOpen = new System.Windows.Forms.Button();
			this.buttonConvert = new System.Windows.Forms.Button();
			this.buttonPlay = new System.Windows.Forms.Button();
			this.buttonStop = new System.Windows.Forms.Button();
			this.groupBoxSrcOption = new System.Windows.Forms.GroupBox();
			this.labelBinWavBaudText = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxLastPiTime = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelSrcShortHeadBlank = new System.Windows.Forms.Label();
			this.textBoxShortHeadBlank = new System.Windows.Forms.TextBox();
			this.comboBoxHz = new System.Windows.Forms.ComboBox();
			this.labelWavRate = new System.Windows.Forms.Label();
			this.labelSrcHz = new System.Windows.Forms.Label();
			this.labelSec3 = new System.Windows.Forms.Label();
			this.labelSrcShortHead = new System.Windows.Forms.Label();
			this.textBoxShortHead = new System.Windows.Forms.TextBox();
			this.labelSrcStopBit = new System.Windows.Forms.Label();
			this.textBoxStopBit = new System.Windows.Forms.TextBox();
			this.labelSrcOptionBps = new System.Windows.Forms.Label();
			this.labelSrcOptionBit = new System.Windows.Forms.Label();
			this.comboBoxBaud = new System.Windows.Forms.ComboBox();
			this.labelSrcBps = new System.Windows.Forms.Label();
			this.labelSec2 = new System.Windows.Forms.Label();
			this.labelSrcHeaderMark = new System.Windows.Forms.Label();
			this.textBoxHeader = new System.Windows.Forms.TextBox();
			this.labelSec1 = new System.Windows.Forms.Label();
			this.labelSrcBlank = new System.Windows.Forms.Label();
			this.textBoxBlank = new System.Windows.Forms.TextBox();
			this.checkBoxRev = new System.Windows.Forms.CheckBox();
			this.groupBoxKantan = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBoxSrcMachine = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxBinWavNMonAdr = new System.Windows.Forms.TextBox();
			this.radioButtonModeNMon = new System.Windows.Forms.RadioButton();
			this.radioButtonModeMSX = new System.Windows.Forms.RadioButton();
			this.radioButtonModeP6 = new System.Windows.Forms.RadioButton();
			this.groupBoxSrcSpeed = new System.Windows.Forms.GroupBox();
			this.textBoxCustomDiv = new System.Windows.Forms.TextBox();
			this.groupBoxSrcWindow = new System.Windows.Forms.GroupBox();
			this.buttonMonFile = new System.Windows.Forms.Button();
			this.buttonPureBin = new System.Windows.Forms.Button();
			this.buttonRevCheck = new System.Windows.Forms.Button();
			this.textBoxBinBinInfo = new System.Windows.Forms.TextBox();
			this.richTextBoxBinBin = new System.Windows.Forms.RichTextBox();
			this.groupBoxMessage.SuspendLayout();
			this.groupBoxWav.SuspendLayout();
			this.groupBoxWavOut.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWavBinPiGaHz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWav)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWavScale)).BeginInit();
			this.groupBoxSrcOption.SuspendLayout();
			this.groupBoxKantan.SuspendLayout();
			this.groupBoxSrcMachine.SuspendLayout();
			this.groupBoxSrcSpeed.SuspendLayout();
			this.groupBoxSrcWindow.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxMessenger
			// 
			this.textBoxMessenger.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBoxMessenger.Location = new System.Drawing.Point(5, 40);
			this.textBoxMessenger.Multiline = true;
			this.textBoxMessenger.Name = "textBoxMessenger";
			this.textBoxMessenger.Size = new System.Drawing.Size(448, 59);
			this.textBoxMessenger.TabIndex = 2;
			this.textBoxMessenger.TextChanged += new System.EventHandler(this.textBoxMessenger_TextChanged);
			// 
			// labelMessage
			// 
			this.labelMessage.AutoSize = true;
			this.labelMessage.Location = new System.Drawing.Point(6, 22);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(355, 12);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.Text = "BASIC の INPUT#-1 コマンドで読める形式で送信します（PC-6001専用）";
			// 
			// buttonMessenger
			// 
			this.buttonMessenger.BackColor = System.Drawing.Color.LightGreen;
			this.buttonMessenger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMessenger.ForeColor = System.Drawing.Color.Black;
			this.buttonMessenger.Location = new System.Drawing.Point(459, 40);
			this.buttonMessenger.Name = "buttonMessenger";
			this.buttonMessenger.Size = new System.Drawing.Size(58, 59);
			this.buttonMessenger.TabIndex = 3;
			this.buttonMessenger.Text = "送信";
			this.buttonMessenger.UseVisualStyleBackColor = false;
			this.buttonMessenger.Click += new System.EventHandler(this.buttonMessenger_Click);
			// 
			// groupBoxMessage
			// 
			this.groupBoxMessage.Controls.Add(this.buttonMsgHelp);
			this.groupBoxMessage.Controls.Add(this.buttonMessenger);
			this.groupBoxMessage.Controls.Add(this.labelMessage);
			this.groupBoxMessage.Controls.Add(this.textBoxMessenger);
			this.groupBoxMessage.Location = new System.Drawing.Point(4, 597);
			this.groupBoxMessage.Name = "groupBoxMessage";
			this.groupBoxMessage.Size = new System.Drawing.Size(523, 113);
			this.groupBoxMessage.TabIndex = 12;
			this.groupBoxMessage.TabStop = false;
			this.groupBoxMessage.Text = "インスタントメッセージ";
			// 
			// buttonMsgHelp
			// 
			this.buttonMsgHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonMsgHelp.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonMsgHelp.ForeColor = System.Drawing.Color.Black;
			this.buttonMsgHelp.Location = new System.Drawing.Point(367, 19);
			this.buttonMsgHelp.Name = "buttonMsgHelp";
			this.buttonMsgHelp.Size = new System.Drawing.Size(45, 18);
			this.buttonMsgHelp.TabIndex = 1;
			this.buttonMsgHelp.Text = "HELP";
			this.buttonMsgHelp.UseVisualStyleBackColor = false;
			this.buttonMsgHelp.Click += new System.EventHandler(this.buttonMsgHelp_Click);
			// 
			// timerPlayWav
			// 
			this.timerPlayWav.Tick += new System.EventHandler(this.timerPlayWav_Tick);
			// 
			// groupBoxWav
			// 
			this.groupBoxWav.BackColor = System.Drawing.Color.DimGray;
			this.groupBoxWav.Controls.Add(this.labelOfsHex);
			this.groupBoxWav.Controls.Add(this.buttonWavPrevError);
			this.groupBoxWav.Controls.Add(this.buttonWavNextError);
			this.groupBoxWav.Controls.Add(this.checkBoxWavPointDraw);
			this.groupBoxWav.Controls.Add(this.buttonWavNextStartBit);
			this.groupBoxWav.Controls.Add(this.buttonWavPrevStartBit);
			this.groupBoxWav.Controls.Add(this.labelWavStartCnt);
			this.groupBoxWav.Controls.Add(this.textBoxWavStartCnt);
			this.groupBoxWav.Controls.Add(this.textBoxWavInfoSmpRate);
			this.groupBoxWav.Controls.Add(this.labelWavColError);
			this.groupBoxWav.Controls.Add(this.textBoxWavInfoBit);
			this.groupBoxWav.Controls.Add(this.labelWavColHeader);
			this.groupBoxWav.Controls.Add(this.textBoxWavInfoChannel);
			this.groupBoxWav.Controls.Add(this.labelWavInfoBit);
			this.groupBoxWav.Controls.Add(this.labelWavColEndMark);
			this.groupBoxWav.Controls.Add(this.labelWavInfoSmprate);
			this.groupBoxWav.Controls.Add(this.labelWavColGa);
			this.groupBoxWav.Controls.Add(this.labelWavInfoChannel);
			this.groupBoxWav.Controls.Add(this.labelWavColPi);
			this.groupBoxWav.Controls.Add(this.labelWavColStartBit);
			this.groupBoxWav.Controls.Add(this.groupBoxWavOut);
			this.groupBoxWav.Controls.Add(this.pictureBoxWav);
			this.groupBoxWav.Controls.Add(this.pictureBox1);
			this.groupBoxWav.Controls.Add(this.trackBarWavScale);
			this.groupBoxWav.Controls.Add(this.labelWavScale);
			this.groupBoxWav.Controls.Add(this.hScrollBarWavFile);
			this.groupBoxWav.Controls.Add(this.buttonWavOpen);
			this.groupBoxWav.Controls.Add(this.labelWavSrc);
			this.groupBoxWav.Controls.Add(this.textBoxWavFile);
			this.groupBoxWav.Location = new System.Drawing.Point(555, 8);
			this.groupBoxWav.Name = "groupBoxWav";
			this.groupBoxWav.Size = new System.Drawing.Size(569, 716);
			this.groupBoxWav.TabIndex = 0;
			this.groupBoxWav.TabStop = false;
			this.groupBoxWav.Text = "WAV→バイナリー変換";
			// 
			// labelOfsHex
			// 
			this.labelOfsHex.BackColor = System.Drawing.Color.LightGray;
			this.labelOfsHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelOfsHex.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
			this.labelOfsHex.ForeColor = System.Drawing.Color.Black;
			this.labelOfsHex.Location = new System.Drawing.Point(173, 379);
			this.labelOfsHex.Name = "labelOfsHex";
			this.labelOfsHex.Size = new System.Drawing.Size(54, 18);
			this.labelOfsHex.TabIndex = 20;
			this.labelOfsHex.Text = "----:--";
			this.labelOfsHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonWavPrevError
			// 
			this.buttonWavPrevError.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonWavPrevError.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.buttonWavPrevError.ForeColor = System.Drawing.Color.Black;
			this.buttonWavPrevError.Location = new System.Drawing.Point(282, 379);
			this.buttonWavPrevError.Name = "buttonWavPrevError";
			this.buttonWavPrevError.Size = new System.Drawing.Size(47, 18);
			this.buttonWavPrevError.TabIndex = 22;
			this.buttonWavPrevError.Text = "<<ERR";
			this.buttonWavPrevError.UseVisualStyleBackColor = false;
			this.buttonWavPrevError.Click += new System.EventHandler(this.buttonWavPrevError_Click);
			// 
			// buttonWavNextError
			// 
			this.buttonWavNextError.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonWavNextError.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.buttonWavNextError.ForeColor = System.Drawing.Color.Black;
			this.buttonWavNextError.Location = new System.Drawing.Point(331, 379);
			this.buttonWavNextError.Name = "buttonWavNextError";
			this.buttonWavNextError.Size = new System.Drawing.Size(47, 18);
			this.buttonWavNextError.TabIndex = 23;
			this.buttonWavNextError.Text = "ERR>>";
			this.buttonWavNextError.UseVisualStyleBackColor = false;
			this.buttonWavNextError.Click += new System.EventHandler(this.buttonWavNextError_Click);
			// 
			// checkBoxWavPointDraw
			// 
			this.checkBoxWavPointDraw.AutoSize = true;
			this.checkBoxWavPointDraw.Checked = true;
			this.checkBoxWavPointDraw.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWavPointDraw.Location = new System.Drawing.Point(211, 68);
			this.checkBoxWavPointDraw.Name = "checkBoxWavPointDraw";
			this.checkBoxWavPointDraw.Size = new System.Drawing.Size(57, 16);
			this.checkBoxWavPointDraw.TabIndex = 9;
			this.checkBoxWavPointDraw.Text = "プロット";
			this.checkBoxWavPointDraw.UseVisualStyleBackColor = true;
			this.checkBoxWavPointDraw.CheckedChanged += new System.EventHandler(this.checkBoxWavPointDraw_CheckedChanged);
			// 
			// buttonWavNextStartBit
			// 
			this.buttonWavNextStartBit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonWavNextStartBit.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.buttonWavNextStartBit.ForeColor = System.Drawing.Color.Black;
			this.buttonWavNextStartBit.Location = new System.Drawing.Point(230, 379);
			this.buttonWavNextStartBit.Name = "buttonWavNextStartBit";
			this.buttonWavNextStartBit.Size = new System.Drawing.Size(32, 18);
			this.buttonWavNextStartBit.TabIndex = 21;
			this.buttonWavNextStartBit.Text = ">>";
			this.buttonWavNextStartBit.UseVisualStyleBackColor = false;
			this.buttonWavNextStartBit.Click += new System.EventHandler(this.buttonWavNextStartBit_Click);
			// 
			// buttonWavPrevStartBit
			// 
			this.buttonWavPrevStartBit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonWavPrevStartBit.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.buttonWavPrevStartBit.ForeColor = System.Drawing.Color.Black;
			this.buttonWavPrevStartBit.Location = new System.Drawing.Point(75, 379);
			this.buttonWavPrevStartBit.Name = "buttonWavPrevStartBit";
			this.buttonWavPrevStartBit.Size = new System.Drawing.Size(32, 18);
			this.buttonWavPrevStartBit.TabIndex = 18;
			this.buttonWavPrevStartBit.Text = "<<";
			this.buttonWavPrevStartBit.UseVisualStyleBackColor = false;
			this.buttonWavPrevStartBit.Click += new System.EventHandler(this.buttonWavPrevStartBit_Click);
			// 
			// labelWavStartCnt
			// 
			this.labelWavStartCnt.AutoSize = true;
			this.labelWavStartCnt.Location = new System.Drawing.Point(18, 382);
			this.labelWavStartCnt.Name = "labelWavStartCnt";
			this.labelWavStartCnt.Size = new System.Drawing.Size(53, 12);
			this.labelWavStartCnt.TabIndex = 17;
			this.labelWavStartCnt.Text = "表示位置";
			// 
			// textBoxWavStartCnt
			// 
			this.textBoxWavStartCnt.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.textBoxWavStartCnt.Location = new System.Drawing.Point(108, 379);
			this.textBoxWavStartCnt.Name = "textBoxWavStartCnt";
			this.textBoxWavStartCnt.Size = new System.Drawing.Size(64, 19);
			this.textBoxWavStartCnt.TabIndex = 19;
			this.textBoxWavStartCnt.Text = "0";
			this.textBoxWavStartCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxWavStartCnt.TextChanged += new System.EventHandler(this.textBoxWavStartCnt_TextChanged);
			// 
			// textBoxWavInfoSmpRate
			// 
			this.textBoxWavInfoSmpRate.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.textBoxWavInfoSmpRate.Location = new System.Drawing.Point(106, 67);
			this.textBoxWavInfoSmpRate.Name = "textBoxWavInfoSmpRate";
			this.textBoxWavInfoSmpRate.ReadOnly = true;
			this.textBoxWavInfoSmpRate.Size = new System.Drawing.Size(53, 18);
			this.textBoxWavInfoSmpRate.TabIndex = 7;
			this.textBoxWavInfoSmpRate.TabStop = false;
			this.textBoxWavInfoSmpRate.Text = "44100";
			this.textBoxWavInfoSmpRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelWavColError
			// 
			this.labelWavColError.AutoSize = true;
			this.labelWavColError.BackColor = System.Drawing.Color.Red;
			this.labelWavColError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelWavColError.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelWavColError.ForeColor = System.Drawing.Color.Black;
			this.labelWavColError.Location = new System.Drawing.Point(496, 69);
			this.labelWavColError.Name = "labelWavColError";
			this.labelWavColError.Size = new System.Drawing.Size(32, 13);
			this.labelWavColError.TabIndex = 15;
			this.labelWavColError.Text = "エラー";
			// 
			// textBoxWavInfoBit
			// 
			this.textBoxWavInfoBit.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.textBoxWavInfoBit.Location = new System.Drawing.Point(58, 67);
			this.textBoxWavInfoBit.Name = "textBoxWavInfoBit";
			this.textBoxWavInfoBit.ReadOnly = true;
			this.textBoxWavInfoBit.Size = new System.Drawing.Size(24, 18);
			this.textBoxWavInfoBit.TabIndex = 5;
			this.textBoxWavInfoBit.TabStop = false;
			this.textBoxWavInfoBit.Text = "16";
			this.textBoxWavInfoBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelWavColHeader
			// 
			this.labelWavColHeader.AutoSize = true;
			this.labelWavColHeader.BackColor = System.Drawing.Color.LightGreen;
			this.labelWavColHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelWavColHeader.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelWavColHeader.ForeColor = System.Drawing.Color.Black;
			this.labelWavColHeader.Location = new System.Drawing.Point(282, 69);
			this.labelWavColHeader.Name = "labelWavColHeader";
			this.labelWavColHeader.Size = new System.Drawing.Size(39, 13);
			this.labelWavColHeader.TabIndex = 10;
			this.labelWavColHeader.Text = "ヘッダー";
			// 
			// textBoxWavInfoChannel
			// 
			this.textBoxWavInfoChannel.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.textBoxWavInfoChannel.Location = new System.Drawing.Point(17, 67);
			this.textBoxWavInfoChannel.Name = "textBoxWavInfoChannel";
			this.textBoxWavInfoChannel.ReadOnly = true;
			this.textBoxWavInfoChannel.Size = new System.Drawing.Size(16, 18);
			this.textBoxWavInfoChannel.TabIndex = 3;
			this.textBoxWavInfoChannel.TabStop = false;
			this.textBoxWavInfoChannel.Text = "2";
			this.textBoxWavInfoChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelWavInfoBit
			// 
			this.labelWavInfoBit.AutoSize = true;
			this.labelWavInfoBit.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.labelWavInfoBit.Location = new System.Drawing.Point(84, 71);
			this.labelWavInfoBit.Name = "labelWavInfoBit";
			this.labelWavInfoBit.Size = new System.Drawing.Size(16, 11);
			this.labelWavInfoBit.TabIndex = 6;
			this.labelWavInfoBit.Text = "bit";
			// 
			// labelWavColEndMark
			// 
			this.labelWavColEndMark.AutoSize = true;
			this.labelWavColEndMark.BackColor = System.Drawing.Color.Silver;
			this.labelWavColEndMark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelWavColEndMark.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelWavColEndMark.ForeColor = System.Drawing.Color.Black;
			this.labelWavColEndMark.Location = new System.Drawing.Point(436, 69);
			this.labelWavColEndMark.Name = "labelWavColEndMark";
			this.labelWavColEndMark.Size = new System.Drawing.Size(59, 13);
			this.labelWavColEndMark.TabIndex = 14;
			this.labelWavColEndMark.Text = "ストップビット";
			// 
			// labelWavInfoSmprate
			// 
			this.labelWavInfoSmprate.AutoSize = true;
			this.labelWavInfoSmprate.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.labelWavInfoSmprate.Location = new System.Drawing.Point(162, 71);
			this.labelWavInfoSmprate.Name = "labelWavInfoSmprate";
			this.labelWavInfoSmprate.Size = new System.Drawing.Size(17, 11);
			this.labelWavInfoSmprate.TabIndex = 8;
			this.labelWavInfoSmprate.Text = "Hz";
			// 
			// labelWavColGa
			// 
			this.labelWavColGa.AutoSize = true;
			this.labelWavColGa.BackColor = System.Drawing.Color.LightSkyBlue;
			this.labelWavColGa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelWavColGa.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelWavColGa.ForeColor = System.Drawing.Color.Black;
			this.labelWavColGa.Location = new System.Drawing.Point(410, 69);
			this.labelWavColGa.Name = "labelWavColGa";
			this.labelWavColGa.Size = new System.Drawing.Size(25, 13);
			this.labelWavColGa.TabIndex = 13;
			this.labelWavColGa.Text = "ガー";
			// 
			// labelWavInfoChannel
			// 
			this.labelWavInfoChannel.AutoSize = true;
			this.labelWavInfoChannel.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.labelWavInfoChannel.Location = new System.Drawing.Point(35, 71);
			this.labelWavInfoChannel.Name = "labelWavInfoChannel";
			this.labelWavInfoChannel.Size = new System.Drawing.Size(17, 11);
			this.labelWavInfoChannel.TabIndex = 4;
			this.labelWavInfoChannel.Text = "ch";
			// 
			// labelWavColPi
			// 
			this.labelWavColPi.AutoSize = true;
			this.labelWavColPi.BackColor = System.Drawing.Color.LightPink;
			this.labelWavColPi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelWavColPi.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelWavColPi.ForeColor = System.Drawing.Color.Black;
			this.labelWavColPi.Location = new System.Drawing.Point(385, 69);
			this.labelWavColPi.Name = "labelWavColPi";
			this.labelWavColPi.Size = new System.Drawing.Size(24, 13);
			this.labelWavColPi.TabIndex = 12;
			this.labelWavColPi.Text = "ピー";
			// 
			// labelWavColStartBit
			// 
			this.labelWavColStartBit.AutoSize = true;
			this.labelWavColStartBit.BackColor = System.Drawing.Color.Yellow;
			this.labelWavColStartBit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelWavColStartBit.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelWavColStartBit.ForeColor = System.Drawing.Color.Black;
			this.labelWavColStartBit.Location = new System.Drawing.Point(322, 69);
			this.labelWavColStartBit.Name = "labelWavColStartBit";
			this.labelWavColStartBit.Size = new System.Drawing.Size(62, 13);
			this.labelWavColStartBit.TabIndex = 11;
			this.labelWavColStartBit.Text = "スタートビット";
			// 
			// groupBoxWavOut
			// 
			this.groupBoxWavOut.Controls.Add(this.groupBox1);
			this.groupBoxWavOut.Controls.Add(this.labelWavBinBaudText);
			this.groupBoxWavOut.Controls.Add(this.label7);
			this.groupBoxWavOut.Controls.Add(this.label6);
			this.groupBoxWavOut.Controls.Add(this.comboBoxWavBinBaud);
			this.groupBoxWavOut.Controls.Add(this.richTextBoxWavBin);
			this.groupBoxWavOut.Controls.Add(this.buttonWavRevChange);
			this.groupBoxWavOut.Controls.Add(this.buttonWavToWav);
			this.groupBoxWavOut.Controls.Add(this.textBoxWavBinInfo);
			this.groupBoxWavOut.Controls.Add(this.buttonWavToBin);
			this.groupBoxWavOut.Controls.Add(this.buttonWavSetDefault);
			this.groupBoxWavOut.Controls.Add(this.labelPiGaHzHz);
			this.groupBoxWavOut.Controls.Add(this.textBoxWavBinPiGaHz);
			this.groupBoxWavOut.Controls.Add(this.trackBarWavBinPiGaHz);
			this.groupBoxWavOut.Controls.Add(this.labelPiGaHzGa);
			this.groupBoxWavOut.Controls.Add(this.trackBarThreshold);
			this.groupBoxWavOut.Controls.Add(this.labelThreshold);
			this.groupBoxWavOut.Location = new System.Drawing.Point(6, 405);
			this.groupBoxWavOut.Name = "groupBoxWavOut";
			this.groupBoxWavOut.Size = new System.Drawing.Size(557, 305);
			this.groupBoxWavOut.TabIndex = 26;
			this.groupBoxWavOut.TabStop = false;
			this.groupBoxWavOut.Text = "バイナリー変換";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxBinDiv);
			this.groupBox1.Controls.Add(this.checkBoxNMonCut);
			this.groupBox1.Controls.Add(this.checkBoxMSXCas);
			this.groupBox1.Location = new System.Drawing.Point(6, 130);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(193, 76);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "バイナリー出力時オプション";
			// 
			// checkBoxBinDiv
			// 
			this.checkBoxBinDiv.AutoSize = true;
			this.checkBoxBinDiv.Location = new System.Drawing.Point(8, 19);
			this.checkBoxBinDiv.Name = "checkBoxBinDiv";
			this.checkBoxBinDiv.Size = new System.Drawing.Size(144, 16);
			this.checkBoxBinDiv.TabIndex = 0;
			this.checkBoxBinDiv.Text = "ヘッダーごとにファイル分割";
			this.checkBoxBinDiv.UseVisualStyleBackColor = true;
			// 
			// checkBoxNMonCut
			// 
			this.checkBoxNMonCut.AutoSize = true;
			this.checkBoxNMonCut.Location = new System.Drawing.Point(8, 51);
			this.checkBoxNMonCut.Name = "checkBoxNMonCut";
			this.checkBoxNMonCut.Size = new System.Drawing.Size(121, 16);
			this.checkBoxNMonCut.TabIndex = 2;
			this.checkBoxNMonCut.Text = "データ部分のみ抽出";
			this.checkBoxNMonCut.UseVisualStyleBackColor = true;
			// 
			// checkBoxMSXCas
			// 
			this.checkBoxMSXCas.AutoSize = true;
			this.checkBoxMSXCas.Location = new System.Drawing.Point(8, 35);
			this.checkBoxMSXCas.Name = "checkBoxMSXCas";
			this.checkBoxMSXCas.Size = new System.Drawing.Size(127, 16);
			this.checkBoxMSXCas.TabIndex = 1;
			this.checkBoxMSXCas.Text = "MSX用casフォーマット";
			this.checkBoxMSXCas.UseVisualStyleBackColor = true;
			// 
			// labelWavBinBaudText
			// 
			this.labelWavBinBaudText.BackColor = System.Drawing.Color.DarkGray;
			this.labelWavBinBaudText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelWavBinBaudText.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.labelWavBinBaudText.ForeColor = System.Drawing.Color.Black;
			this.labelWavBinBaudText.Location = new System.Drawing.Point(65, 70);
			this.labelWavBinBaudText.Name = "labelWavBinBaudText";
			this.labelWavBinBaudText.Size = new System.Drawing.Size(128, 28);
			this.labelWavBinBaudText.TabIndex = 5;
			this.labelWavBinBaudText.Text = "ピー 2400Hz × 2サイクル\r\nガー 1200Hz × 1サイクル";
			this.labelWavBinBaudText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 51);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 2;
			this.label7.Text = "通信速度";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(127, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 4;
			this.label6.Text = "ボーで解析";
			// 
			// comboBoxWavBinBaud
			// 
			this.comboBoxWavBinBaud.BackColor = System.Drawing.Color.White;
			this.comboBoxWavBinBaud.DisplayMember = "0";
			this.comboBoxWavBinBaud.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.comboBoxWavBinBaud.FormatString = "N0";
			this.comboBoxWavBinBaud.FormattingEnabled = true;
			this.comboBoxWavBinBaud.Items.AddRange(new object[] {
            "300(B)",
            "300",
            "600(B)",
            "600",
            "1200",
            "2400",
            "4800",
            "9600"});
			this.comboBoxWavBinBaud.Location = new System.Drawing.Point(66, 48);
			this.comboBoxWavBinBaud.Name = "comboBoxWavBinBaud";
			this.comboBoxWavBinBaud.Size = new System.Drawing.Size(58, 20);
			this.comboBoxWavBinBaud.TabIndex = 3;
			this.comboBoxWavBinBaud.Text = "1200";
			this.comboBoxWavBinBaud.SelectedIndexChanged += new System.EventHandler(this.comboBoxWavBinBaud_SelectedIndexChanged);
			// 
			// richTextBoxWavBin
			// 
			this.richTextBoxWavBin.BackColor = System.Drawing.Color.LightGray;
			this.richTextBoxWavBin.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
			this.richTextBoxWavBin.Location = new System.Drawing.Point(205, 18);
			this.richTextBoxWavBin.Name = "richTextBoxWavBin";
			this.richTextBoxWavBin.ReadOnly = true;
			this.richTextBoxWavBin.Size = new System.Drawing.Size(344, 191);
			this.richTextBoxWavBin.TabIndex = 15;
			this.richTextBoxWavBin.Text = "";
			this.richTextBoxWavBin.WordWrap = false;
			// 
			// buttonWavRevChange
			// 
			this.buttonWavRevChange.BackColor = System.Drawing.Color.Red;
			this.buttonWavRevChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonWavRevChange.ForeColor = System.Drawing.Color.White;
			this.buttonWavRevChange.Location = new System.Drawing.Point(76, 212);
			this.buttonWavRevChange.Name = "buttonWavRevChange";
			this.buttonWavRevChange.Size = new System.Drawing.Size(109, 24);
			this.buttonWavRevChange.TabIndex = 12;
			this.buttonWavRevChange.Text = "位相を反転する";
			this.buttonWavRevChange.UseVisualStyleBackColor = false;
			this.buttonWavRevChange.Click += new System.EventHandler(this.buttonWavRevChange_Click);
			// 
			// buttonWavToWav
			// 
			this.buttonWavToWav.BackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonWavToWav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWavToWav.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonWavToWav.ForeColor = System.Drawing.Color.Black;
			this.buttonWavToWav.Location = new System.Drawing.Point(10, 269);
			this.buttonWavToWav.Name = "buttonWavToWav";
			this.buttonWavToWav.Size = new System.Drawing.Size(176, 24);
			this.buttonWavToWav.TabIndex = 14;
			this.buttonWavToWav.Text = "WAVファイルのコピーを作成";
			this.buttonWavToWav.UseVisualStyleBackColor = false;
			this.buttonWavToWav.Click += new System.EventHandler(this.buttonWavToWav_Click);
			// 
			// textBoxWavBinInfo
			// 
			this.textBoxWavBinInfo.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxWavBinInfo.Location = new System.Drawing.Point(205, 215);
			this.textBoxWavBinInfo.Multiline = true;
			this.textBoxWavBinInfo.Name = "textBoxWavBinInfo";
			this.textBoxWavBinInfo.ReadOnly = true;
			this.textBoxWavBinInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxWavBinInfo.Size = new System.Drawing.Size(344, 79);
			this.textBoxWavBinInfo.TabIndex = 16;
			this.textBoxWavBinInfo.TabStop = false;
			// 
			// buttonWavToBin
			// 
			this.buttonWavToBin.BackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonWavToBin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWavToBin.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonWavToBin.ForeColor = System.Drawing.Color.Black;
			this.buttonWavToBin.Location = new System.Drawing.Point(10, 239);
			this.buttonWavToBin.Name = "buttonWavToBin";
			this.buttonWavToBin.Size = new System.Drawing.Size(176, 28);
			this.buttonWavToBin.TabIndex = 13;
			this.buttonWavToBin.Text = "バイナリーファイル作成";
			this.buttonWavToBin.UseVisualStyleBackColor = false;
			this.buttonWavToBin.Click += new System.EventHandler(this.buttonWavToBin_Click);
			// 
			// buttonWavSetDefault
			// 
			this.buttonWavSetDefault.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonWavSetDefault.ForeColor = System.Drawing.Color.Black;
			this.buttonWavSetDefault.Location = new System.Drawing.Point(10, 212);
			this.buttonWavSetDefault.Name = "buttonWavSetDefault";
			this.buttonWavSetDefault.Size = new System.Drawing.Size(60, 24);
			this.buttonWavSetDefault.TabIndex = 11;
			this.buttonWavSetDefault.Text = "初期値";
			this.buttonWavSetDefault.UseVisualStyleBackColor = false;
			this.buttonWavSetDefault.Click += new System.EventHandler(this.buttonWavSetDefault_Click);
			// 
			// labelPiGaHzHz
			// 
			this.labelPiGaHzHz.AutoSize = true;
			this.labelPiGaHzHz.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelPiGaHzHz.Location = new System.Drawing.Point(118, 108);
			this.labelPiGaHzHz.Name = "labelPiGaHzHz";
			this.labelPiGaHzHz.Size = new System.Drawing.Size(17, 11);
			this.labelPiGaHzHz.TabIndex = 9;
			this.labelPiGaHzHz.Text = "Hz";
			// 
			// textBoxWavBinPiGaHz
			// 
			this.textBoxWavBinPiGaHz.Location = new System.Drawing.Point(80, 104);
			this.textBoxWavBinPiGaHz.Name = "textBoxWavBinPiGaHz";
			this.textBoxWavBinPiGaHz.Size = new System.Drawing.Size(36, 19);
			this.textBoxWavBinPiGaHz.TabIndex = 7;
			this.textBoxWavBinPiGaHz.Text = "1800";
			this.textBoxWavBinPiGaHz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxWavBinPiGaHz.Leave += new System.EventHandler(this.textBoxWavBinPiGaHz_Leave);
			// 
			// trackBarWavBinPiGaHz
			// 
			this.trackBarWavBinPiGaHz.AutoSize = false;
			this.trackBarWavBinPiGaHz.LargeChange = 300;
			this.trackBarWavBinPiGaHz.Location = new System.Drawing.Point(130, 94);
			this.trackBarWavBinPiGaHz.Maximum = 2400;
			this.trackBarWavBinPiGaHz.Minimum = 600;
			this.trackBarWavBinPiGaHz.Name = "trackBarWavBinPiGaHz";
			this.trackBarWavBinPiGaHz.Size = new System.Drawing.Size(69, 28);
			this.trackBarWavBinPiGaHz.SmallChange = 100;
			this.trackBarWavBinPiGaHz.TabIndex = 8;
			this.trackBarWavBinPiGaHz.TickFrequency = 300;
			this.trackBarWavBinPiGaHz.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.trackBarWavBinPiGaHz.Value = 1800;
			this.trackBarWavBinPiGaHz.Scroll += new System.EventHandler(this.trackBarPiGaHz_Scroll);
			// 
			// labelPiGaHzGa
			// 
			this.labelPiGaHzGa.AutoSize = true;
			this.labelPiGaHzGa.Location = new System.Drawing.Point(6, 107);
			this.labelPiGaHzGa.Name = "labelPiGaHzGa";
			this.labelPiGaHzGa.Size = new System.Drawing.Size(68, 12);
			this.labelPiGaHzGa.TabIndex = 6;
			this.labelPiGaHzGa.Text = "ピーガー閾値";
			// 
			// trackBarThreshold
			// 
			this.trackBarThreshold.AutoSize = false;
			this.trackBarThreshold.LargeChange = 8;
			this.trackBarThreshold.Location = new System.Drawing.Point(65, 15);
			this.trackBarThreshold.Maximum = 127;
			this.trackBarThreshold.Minimum = 1;
			this.trackBarThreshold.Name = "trackBarThreshold";
			this.trackBarThreshold.Size = new System.Drawing.Size(134, 28);
			this.trackBarThreshold.TabIndex = 1;
			this.trackBarThreshold.TickFrequency = 8;
			this.trackBarThreshold.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.trackBarThreshold.Value = 8;
			this.trackBarThreshold.Scroll += new System.EventHandler(this.trackBarThreshold_Scroll);
			// 
			// labelThreshold
			// 
			this.labelThreshold.AutoSize = true;
			this.labelThreshold.Location = new System.Drawing.Point(6, 25);
			this.labelThreshold.Name = "labelThreshold";
			this.labelThreshold.Size = new System.Drawing.Size(53, 12);
			this.labelThreshold.TabIndex = 0;
			this.labelThreshold.Text = "音量閾値";
			// 
			// pictureBoxWav
			// 
			this.pictureBoxWav.BackColor = System.Drawing.Color.White;
			this.pictureBoxWav.Location = new System.Drawing.Point(17, 93);
			this.pictureBoxWav.Name = "pictureBoxWav";
			this.pictureBoxWav.Size = new System.Drawing.Size(512, 257);
			this.pictureBoxWav.TabIndex = 44;
			this.pictureBoxWav.TabStop = false;
			this.pictureBoxWav.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxWav_MouseDown);
			this.pictureBoxWav.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxWav_MouseMove);
			this.pictureBoxWav.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxWav_MouseUp);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(16, 86);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(514, 272);
			this.pictureBox1.TabIndex = 55;
			this.pictureBox1.TabStop = false;
			// 
			// trackBarWavScale
			// 
			this.trackBarWavScale.AutoSize = false;
			this.trackBarWavScale.Cursor = System.Windows.Forms.Cursors.Default;
			this.trackBarWavScale.LargeChange = 1;
			this.trackBarWavScale.Location = new System.Drawing.Point(436, 378);
			this.trackBarWavScale.Maximum = 16;
			this.trackBarWavScale.Minimum = 1;
			this.trackBarWavScale.Name = "trackBarWavScale";
			this.trackBarWavScale.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.trackBarWavScale.Size = new System.Drawing.Size(92, 26);
			this.trackBarWavScale.TabIndex = 25;
			this.trackBarWavScale.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.trackBarWavScale.Value = 11;
			this.trackBarWavScale.Scroll += new System.EventHandler(this.trackBarWavScale_Scroll);
			// 
			// labelWavScale
			// 
			this.labelWavScale.AutoSize = true;
			this.labelWavScale.Location = new System.Drawing.Point(392, 382);
			this.labelWavScale.Name = "labelWavScale";
			this.labelWavScale.Size = new System.Drawing.Size(43, 12);
			this.labelWavScale.TabIndex = 24;
			this.labelWavScale.Text = "スケール";
			// 
			// hScrollBarWavFile
			// 
			this.hScrollBarWavFile.LargeChange = 1;
			this.hScrollBarWavFile.Location = new System.Drawing.Point(17, 358);
			this.hScrollBarWavFile.Maximum = 10000;
			this.hScrollBarWavFile.Name = "hScrollBarWavFile";
			this.hScrollBarWavFile.Size = new System.Drawing.Size(512, 18);
			this.hScrollBarWavFile.TabIndex = 16;
			this.hScrollBarWavFile.ValueChanged += new System.EventHandler(this.hScrollBarWavFile_ValueChanged);
			// 
			// buttonWavOpen
			// 
			this.buttonWavOpen.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonWavOpen.ForeColor = System.Drawing.Color.Black;
			this.buttonWavOpen.Location = new System.Drawing.Point(453, 36);
			this.buttonWavOpen.Name = "buttonWavOpen";
			this.buttonWavOpen.Size = new System.Drawing.Size(75, 26);
			this.buttonWavOpen.TabIndex = 2;
			this.buttonWavOpen.Text = "参照";
			this.buttonWavOpen.UseVisualStyleBackColor = false;
			this.buttonWavOpen.Click += new System.EventHandler(this.buttonWavOpen_Click);
			// 
			// labelWavSrc
			// 
			this.labelWavSrc.AutoSize = true;
			this.labelWavSrc.Location = new System.Drawing.Point(15, 24);
			this.labelWavSrc.Name = "labelWavSrc";
			this.labelWavSrc.Size = new System.Drawing.Size(64, 12);
			this.labelWavSrc.TabIndex = 0;
			this.labelWavSrc.Text = "WAVファイル";
			// 
			// textBoxWavFile
			// 
			this.textBoxWavFile.Location = new System.Drawing.Point(16, 40);
			this.textBoxWavFile.Name = "textBoxWavFile";
			this.textBoxWavFile.Size = new System.Drawing.Size(433, 19);
			this.textBoxWavFile.TabIndex = 1;
			// 
			// radioButtonAuto
			// 
			this.radioButtonAuto.AutoSize = true;
			this.radioButtonAuto.Checked = true;
			this.radioButtonAuto.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.radioButtonAuto.Location = new System.Drawing.Point(13, 41);
			this.radioButtonAuto.Name = "radioButtonAuto";
			this.radioButtonAuto.Size = new System.Drawing.Size(71, 16);
			this.radioButtonAuto.TabIndex = 1;
			this.radioButtonAuto.TabStop = true;
			this.radioButtonAuto.Text = "自動分割";
			this.toolTipRadioButtonAll.SetToolTip(this.radioButtonAuto, "自動的にファイルフォーマットと分割位置を判断し、別々のWAVファイルを作成します。");
			this.radioButtonAuto.UseVisualStyleBackColor = true;
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.AutoSize = true;
			this.radioButtonAll.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.radioButtonAll.Location = new System.Drawing.Point(13, 24);
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Size = new System.Drawing.Size(71, 16);
			this.radioButtonAll.TabIndex = 0;
			this.radioButtonAll.Text = "一括変換";
			this.toolTipRadioButtonAll.SetToolTip(this.radioButtonAll, "バイナリーデータをそのままWAVファイルに変換します。");
			this.radioButtonAll.UseVisualStyleBackColor = true;
			// 
			// radioButtonCustomDiv
			// 
			this.radioButtonCustomDiv.AutoSize = true;
			this.radioButtonCustomDiv.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.radioButtonCustomDiv.Location = new System.Drawing.Point(13, 79);
			this.radioButtonCustomDiv.Name = "radioButtonCustomDiv";
			this.radioButtonCustomDiv.Size = new System.Drawing.Size(83, 16);
			this.radioButtonCustomDiv.TabIndex = 2;
			this.radioButtonCustomDiv.Text = "カスタム分割";
			this.toolTipRadioButtonAll.SetToolTip(this.radioButtonCustomDiv, "指定したオフセットの位置で分割しながら、複数のWAVファイルを作成します。\r\n" +
        "書式に従って、分割位置やサイズを記入してください。");
			this.radioButtonCustomDiv.UseVisualStyleBackColor = true;
			// 
			// radioButtonHI
			// 
			this.radioButtonHI.AutoSize = true;
			this.radioButtonHI.Checked = true;
			this.radioButtonHI.Location = new System.Drawing.Point(11, 15);
			this.radioButtonHI.Name = "radioButtonHI";
			this.radioButtonHI.Size = new System.Drawing.Size(47, 16);
			this.radioButtonHI.TabIndex = 0;
			this.radioButtonHI.TabStop = true;
			this.radioButtonHI.Text = "高速";
			this.toolTipRadioButtonAll.SetToolTip(this.radioButtonHI, "MSXでは2400ボー、PC-6001では1200ボーのWAVファイルを作成します。");
			this.radioButtonHI.UseVisualStyleBackColor = true;
			this.radioButtonHI.CheckedChanged += new System.EventHandler(this.radioButtonHILO_CheckedChanged);
			// 
			// radioButtonLOW
			// 
			this.radioButtonLOW.AutoSize = true;
			this.radioButtonLOW.Location = new System.Drawing.Point(11, 30);
			this.radioButtonLOW.Name = "radioButtonLOW";
			this.radioButtonLOW.Size = new System.Drawing.Size(47, 16);
			this.radioButtonLOW.TabIndex = 1;
			this.radioButtonLOW.Text = "低速";
			this.toolTipRadioButtonAll.SetToolTip(this.radioButtonLOW, "MSXでは1200ボー、PC-6001では600ボーのWAVファイルを作成します。");
			this.radioButtonLOW.UseVisualStyleBackColor = true;
			this.radioButtonLOW.CheckedChanged += new System.EventHandler(this.radioButtonHILO_CheckedChanged);
			// 
			// textBoxBinFile
			// 
			this.textBoxBinFile.Location = new System.Drawing.Point(9, 65);
			this.textBoxBinFile.Name = "textBoxBinFile";
			this.textBoxBinFile.Size = new System.Drawing.Size(437, 19);
			this.textBoxBinFile.TabIndex = 3;
			this.textBoxBinFile.TextChanged += new System.EventHandler(this.textBoxBinFile_TextChanged);
			// 
			// labelSrc
			// 
			this.labelSrc.AutoSize = true;
			this.labelSrc.Location = new System.Drawing.Point(7, 50);
			this.labelSrc.Name = "labelSrc";
			this.labelSrc.Size = new System.Drawing.Size(85, 12);
			this.labelSrc.TabIndex = 2;
			this.labelSrc.Text = "バイナリーファイル";
			// 
			// buttonSrcOpen
			// 
			this.buttonSrcOpen.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonSrcOpen.ForeColor = System.Drawing.Color.Black;
			this.buttonSrcOpen.Location = new System.Drawing.Point(452, 61);
			this.buttonSrcOpen.Name = "buttonSrcOpen";
			this.buttonSrcOpen.Size = new System.Drawing.Size(75, 26);
			this.buttonSrcOpen.TabIndex = 4;
			this.buttonSrcOpen.Text = "参照";
			this.buttonSrcOpen.UseVisualStyleBackColor = false;
			this.buttonSrcOpen.Click += new System.EventHandler(this.buttonSrcOpen_Click);
			// 
			// buttonConvert
			// 
			this.buttonConvert.BackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonConvert.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonConvert.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonConvert.Location = new System.Drawing.Point(6, 478);
			this.buttonConvert.Name = "buttonConvert";
			this.buttonConvert.Size = new System.Drawing.Size(171, 49);
			this.buttonConvert.TabIndex = 7;
			this.buttonConvert.Text = "WAVファイル作成";
			this.buttonConvert.UseVisualStyleBackColor = false;
			this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
			// 
			// buttonPlay
			// 
			this.buttonPlay.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonPlay.ForeColor = System.Drawing.Color.Black;
			this.buttonPlay.Location = new System.Drawing.Point(6, 570);
			this.buttonPlay.Name = "buttonPlay";
			this.buttonPlay.Size = new System.Drawing.Size(101, 22);
			this.buttonPlay.TabIndex = 8;
			this.buttonPlay.Text = "WAV簡易再生";
			this.buttonPlay.UseVisualStyleBackColor = false;
			this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
			// 
			// buttonStop
			// 
			this.buttonStop.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonStop.ForeColor = System.Drawing.Color.Black;
			this.buttonStop.Location = new System.Drawing.Point(113, 570);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(62, 22);
			this.buttonStop.TabIndex = 9;
			this.buttonStop.Text = "停止";
			this.buttonStop.UseVisualStyleBackColor = false;
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// groupBoxSrcOption
			// 
			this.groupBoxSrcOption.Controls.Add(this.labelBinWavBaudText);
			this.groupBoxSrcOption.Controls.Add(this.label4);
			this.groupBoxSrcOption.Controls.Add(this.label5);
			this.groupBoxSrcOption.Controls.Add(this.textBoxLastPiTime);
			this.groupBoxSrcOption.Controls.Add(this.label1);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcShortHeadBlank);
			this.groupBoxSrcOption.Controls.Add(this.textBoxShortHeadBlank);
			this.groupBoxSrcOption.Controls.Add(this.comboBoxHz);
			this.groupBoxSrcOption.Controls.Add(this.labelWavRate);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcHz);
			this.groupBoxSrcOption.Controls.Add(this.labelSec3);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcShortHead);
			this.groupBoxSrcOption.Controls.Add(this.textBoxShortHead);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcStopBit);
			this.groupBoxSrcOption.Controls.Add(this.textBoxStopBit);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcOptionBps);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcOptionBit);
			this.groupBoxSrcOption.Controls.Add(this.comboBoxBaud);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcBps);
			this.groupBoxSrcOption.Controls.Add(this.labelSec2);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcHeaderMark);
			this.groupBoxSrcOption.Controls.Add(this.textBoxHeader);
			this.groupBoxSrcOption.Controls.Add(this.labelSec1);
			this.groupBoxSrcOption.Controls.Add(this.labelSrcBlank);
			this.groupBoxSrcOption.Controls.Add(this.textBoxBlank);
			this.groupBoxSrcOption.Location = new System.Drawing.Point(4, 232);
			this.groupBoxSrcOption.Name = "groupBoxSrcOption";
			this.groupBoxSrcOption.Size = new System.Drawing.Size(174, 240);
			this.groupBoxSrcOption.TabIndex = 6;
			this.groupBoxSrcOption.TabStop = false;
			this.groupBoxSrcOption.Text = "詳細設定";
			// 
			// labelBinWavBaudText
			// 
			this.labelBinWavBaudText.BackColor = System.Drawing.Color.DarkGray;
			this.labelBinWavBaudText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelBinWavBaudText.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.labelBinWavBaudText.ForeColor = System.Drawing.Color.Black;
			this.labelBinWavBaudText.Location = new System.Drawing.Point(32, 41);
			this.labelBinWavBaudText.Name = "labelBinWavBaudText";
			this.labelBinWavBaudText.Size = new System.Drawing.Size(128, 28);
			this.labelBinWavBaudText.TabIndex = 3;
			this.labelBinWavBaudText.Text = "ピー 2400Hz × 2サイクル\r\nガー 1200Hz × 1サイクル";
			this.labelBinWavBaudText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(138, 218);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 12);
			this.label4.TabIndex = 24;
			this.label4.Text = "秒";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(15, 218);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 12);
			this.label5.TabIndex = 22;
			this.label5.Text = "終端ピー送り";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxLastPiTime
			// 
			this.textBoxLastPiTime.BackColor = System.Drawing.Color.White;
			this.textBoxLastPiTime.Location = new System.Drawing.Point(85, 214);
			this.textBoxLastPiTime.Name = "textBoxLastPiTime";
			this.textBoxLastPiTime.Size = new System.Drawing.Size(51, 19);
			this.textBoxLastPiTime.TabIndex = 23;
			this.textBoxLastPiTime.Text = "0.08";
			this.textBoxLastPiTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(138, 197);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 21;
			this.label1.Text = "秒";
			// 
			// labelSrcShortHeadBlank
			// 
			this.labelSrcShortHeadBlank.AutoSize = true;
			this.labelSrcShortHeadBlank.Location = new System.Drawing.Point(6, 197);
			this.labelSrcShortHeadBlank.Name = "labelSrcShortHeadBlank";
			this.labelSrcShortHeadBlank.Size = new System.Drawing.Size(77, 12);
			this.labelSrcShortHeadBlank.TabIndex = 19;
			this.labelSrcShortHeadBlank.Text = "ショートヘッダ後";
			this.labelSrcShortHeadBlank.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxShortHeadBlank
			// 
			this.textBoxShortHeadBlank.BackColor = System.Drawing.Color.White;
			this.textBoxShortHeadBlank.Location = new System.Drawing.Point(85, 193);
			this.textBoxShortHeadBlank.Name = "textBoxShortHeadBlank";
			this.textBoxShortHeadBlank.Size = new System.Drawing.Size(51, 19);
			this.textBoxShortHeadBlank.TabIndex = 20;
			this.textBoxShortHeadBlank.Text = "0.00";
			this.textBoxShortHeadBlank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// comboBoxHz
			// 
			this.comboBoxHz.BackColor = System.Drawing.Color.White;
			this.comboBoxHz.DisplayMember = "0";
			this.comboBoxHz.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.comboBoxHz.FormatString = "N0";
			this.comboBoxHz.FormattingEnabled = true;
			this.comboBoxHz.Items.AddRange(new object[] {
            "4800",
            "9600",
            "14400",
            "19200",
            "24000",
            "28800",
            "33600",
            "38400",
            "44100",
            "48000",
            "57600",
            "76800",
            "96000"});
			this.comboBoxHz.Location = new System.Drawing.Point(78, 87);
			this.comboBoxHz.Name = "comboBoxHz";
			this.comboBoxHz.Size = new System.Drawing.Size(58, 20);
			this.comboBoxHz.TabIndex = 5;
			this.comboBoxHz.Text = "19200";
			// 
			// labelWavRate
			// 
			this.labelWavRate.AutoSize = true;
			this.labelWavRate.Location = new System.Drawing.Point(14, 90);
			this.labelWavRate.Name = "labelWavRate";
			this.labelWavRate.Size = new System.Drawing.Size(58, 12);
			this.labelWavRate.TabIndex = 4;
			this.labelWavRate.Text = "サンプリング";
			this.labelWavRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSrcHz
			// 
			this.labelSrcHz.AutoSize = true;
			this.labelSrcHz.Location = new System.Drawing.Point(138, 90);
			this.labelSrcHz.Name = "labelSrcHz";
			this.labelSrcHz.Size = new System.Drawing.Size(18, 12);
			this.labelSrcHz.TabIndex = 6;
			this.labelSrcHz.Text = "Hz";
			// 
			// labelSec3
			// 
			this.labelSec3.AutoSize = true;
			this.labelSec3.Location = new System.Drawing.Point(138, 175);
			this.labelSec3.Name = "labelSec3";
			this.labelSec3.Size = new System.Drawing.Size(17, 12);
			this.labelSec3.TabIndex = 18;
			this.labelSec3.Text = "秒";
			// 
			// labelSrcShortHead
			// 
			this.labelSrcShortHead.AutoSize = true;
			this.labelSrcShortHead.Location = new System.Drawing.Point(18, 175);
			this.labelSrcShortHead.Name = "labelSrcShortHead";
			this.labelSrcShortHead.Size = new System.Drawing.Size(65, 12);
			this.labelSrcShortHead.TabIndex = 16;
			this.labelSrcShortHead.Text = "ショートヘッダ";
			this.labelSrcShortHead.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxShortHead
			// 
			this.textBoxShortHead.BackColor = System.Drawing.Color.White;
			this.textBoxShortHead.Location = new System.Drawing.Point(85, 172);
			this.textBoxShortHead.Name = "textBoxShortHead";
			this.textBoxShortHead.Size = new System.Drawing.Size(51, 19);
			this.textBoxShortHead.TabIndex = 17;
			this.textBoxShortHead.Text = "1.00";
			this.textBoxShortHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelSrcStopBit
			// 
			this.labelSrcStopBit.AutoSize = true;
			this.labelSrcStopBit.Location = new System.Drawing.Point(22, 112);
			this.labelSrcStopBit.Name = "labelSrcStopBit";
			this.labelSrcStopBit.Size = new System.Drawing.Size(61, 12);
			this.labelSrcStopBit.TabIndex = 7;
			this.labelSrcStopBit.Text = "ストップビット";
			this.labelSrcStopBit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxStopBit
			// 
			this.textBoxStopBit.BackColor = System.Drawing.Color.White;
			this.textBoxStopBit.Location = new System.Drawing.Point(85, 109);
			this.textBoxStopBit.Name = "textBoxStopBit";
			this.textBoxStopBit.Size = new System.Drawing.Size(51, 19);
			this.textBoxStopBit.TabIndex = 8;
			this.textBoxStopBit.Text = "3";
			this.textBoxStopBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelSrcOptionBps
			// 
			this.labelSrcOptionBps.AutoSize = true;
			this.labelSrcOptionBps.Location = new System.Drawing.Point(138, 21);
			this.labelSrcOptionBps.Name = "labelSrcOptionBps";
			this.labelSrcOptionBps.Size = new System.Drawing.Size(25, 12);
			this.labelSrcOptionBps.TabIndex = 2;
			this.labelSrcOptionBps.Text = "ボー";
			// 
			// labelSrcOptionBit
			// 
			this.labelSrcOptionBit.AutoSize = true;
			this.labelSrcOptionBit.Location = new System.Drawing.Point(138, 112);
			this.labelSrcOptionBit.Name = "labelSrcOptionBit";
			this.labelSrcOptionBit.Size = new System.Drawing.Size(28, 12);
			this.labelSrcOptionBit.TabIndex = 9;
			this.labelSrcOptionBit.Text = "ビット";
			// 
			// comboBoxBaud
			// 
			this.comboBoxBaud.BackColor = System.Drawing.Color.White;
			this.comboBoxBaud.DisplayMember = "0";
			this.comboBoxBaud.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.comboBoxBaud.FormatString = "N0";
			this.comboBoxBaud.FormattingEnabled = true;
			this.comboBoxBaud.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600"});
			this.comboBoxBaud.Location = new System.Drawing.Point(78, 18);
			this.comboBoxBaud.Name = "comboBoxBaud";
			this.comboBoxBaud.Size = new System.Drawing.Size(58, 20);
			this.comboBoxBaud.TabIndex = 1;
			this.comboBoxBaud.Text = "1200";
			this.comboBoxBaud.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaud_SelectedIndexChanged);
			// 
			// labelSrcBps
			// 
			this.labelSrcBps.AutoSize = true;
			this.labelSrcBps.Location = new System.Drawing.Point(19, 21);
			this.labelSrcBps.Name = "labelSrcBps";
			this.labelSrcBps.Size = new System.Drawing.Size(53, 12);
			this.labelSrcBps.TabIndex = 0;
			this.labelSrcBps.Text = "通信速度";
			this.labelSrcBps.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSec2
			// 
			this.labelSec2.AutoSize = true;
			this.labelSec2.Location = new System.Drawing.Point(138, 154);
			this.labelSec2.Name = "labelSec2";
			this.labelSec2.Size = new System.Drawing.Size(17, 12);
			this.labelSec2.TabIndex = 15;
			this.labelSec2.Text = "秒";
			// 
			// labelSrcHeaderMark
			// 
			this.labelSrcHeaderMark.AutoSize = true;
			this.labelSrcHeaderMark.Location = new System.Drawing.Point(25, 154);
			this.labelSrcHeaderMark.Name = "labelSrcHeaderMark";
			this.labelSrcHeaderMark.Size = new System.Drawing.Size(58, 12);
			this.labelSrcHeaderMark.TabIndex = 13;
			this.labelSrcHeaderMark.Text = "ロングヘッダ";
			this.labelSrcHeaderMark.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxHeader
			// 
			this.textBoxHeader.BackColor = System.Drawing.Color.White;
			this.textBoxHeader.Location = new System.Drawing.Point(85, 151);
			this.textBoxHeader.Name = "textBoxHeader";
			this.textBoxHeader.Size = new System.Drawing.Size(51, 19);
			this.textBoxHeader.TabIndex = 14;
			this.textBoxHeader.Text = "3.40";
			this.textBoxHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelSec1
			// 
			this.labelSec1.AutoSize = true;
			this.labelSec1.Location = new System.Drawing.Point(138, 133);
			this.labelSec1.Name = "labelSec1";
			this.labelSec1.Size = new System.Drawing.Size(17, 12);
			this.labelSec1.TabIndex = 12;
			this.labelSec1.Text = "秒";
			// 
			// labelSrcBlank
			// 
			this.labelSrcBlank.AutoSize = true;
			this.labelSrcBlank.Location = new System.Drawing.Point(20, 133);
			this.labelSrcBlank.Name = "labelSrcBlank";
			this.labelSrcBlank.Size = new System.Drawing.Size(63, 12);
			this.labelSrcBlank.TabIndex = 10;
			this.labelSrcBlank.Text = "先頭ブランク";
			this.labelSrcBlank.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxBlank
			// 
			this.textBoxBlank.BackColor = System.Drawing.Color.White;
			this.textBoxBlank.Location = new System.Drawing.Point(85, 130);
			this.textBoxBlank.Name = "textBoxBlank";
			this.textBoxBlank.Size = new System.Drawing.Size(51, 19);
			this.textBoxBlank.TabIndex = 11;
			this.textBoxBlank.Text = "2.00";
			this.textBoxBlank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// checkBoxRev
			// 
			this.checkBoxRev.AutoSize = true;
			this.checkBoxRev.BackColor = System.Drawing.Color.Red;
			this.checkBoxRev.Location = new System.Drawing.Point(9, 23);
			this.checkBoxRev.Name = "checkBoxRev";
			this.checkBoxRev.Size = new System.Drawing.Size(72, 16);
			this.checkBoxRev.TabIndex = 0;
			this.checkBoxRev.Text = "位相反転";
			this.checkBoxRev.UseVisualStyleBackColor = false;
			this.checkBoxRev.CheckedChanged += new System.EventHandler(this.checkBoxRev_CheckedChanged);
			// 
			// groupBoxKantan
			// 
			this.groupBoxKantan.Controls.Add(this.label3);
			this.groupBoxKantan.Controls.Add(this.groupBoxSrcMachine);
			this.groupBoxKantan.Controls.Add(this.groupBoxSrcSpeed);
			this.groupBoxKantan.Controls.Add(this.radioButtonCustomDiv);
			this.groupBoxKantan.Controls.Add(this.textBoxCustomDiv);
			this.groupBoxKantan.Controls.Add(this.radioButtonAll);
			this.groupBoxKantan.Controls.Add(this.radioButtonAuto);
			this.groupBoxKantan.Location = new System.Drawing.Point(4, 100);
			this.groupBoxKantan.Name = "groupBoxKantan";
			this.groupBoxKantan.Size = new System.Drawing.Size(523, 126);
			this.groupBoxKantan.TabIndex = 5;
			this.groupBoxKantan.TabStop = false;
			this.groupBoxKantan.Text = "かんたん設定";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.Location = new System.Drawing.Point(345, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(165, 22);
			this.label3.TabIndex = 6;
			this.label3.Text = "※機種や速度を変更すると\r\n　詳細設定に最適値がセットされます";
			// 
			// groupBoxSrcMachine
			// 
			this.groupBoxSrcMachine.Controls.Add(this.label9);
			this.groupBoxSrcMachine.Controls.Add(this.label8);
			this.groupBoxSrcMachine.Controls.Add(this.textBoxBinWavNMonAdr);
			this.groupBoxSrcMachine.Controls.Add(this.radioButtonModeNMon);
			this.groupBoxSrcMachine.Controls.Add(this.radioButtonModeMSX);
			this.groupBoxSrcMachine.Controls.Add(this.radioButtonModeP6);
			this.groupBoxSrcMachine.Location = new System.Drawing.Point(157, 11);
			this.groupBoxSrcMachine.Name = "groupBoxSrcMachine";
			this.groupBoxSrcMachine.Size = new System.Drawing.Size(182, 84);
			this.groupBoxSrcMachine.TabIndex = 4;
			this.groupBoxSrcMachine.TabStop = false;
			this.groupBoxSrcMachine.Text = "機種";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.label9.Location = new System.Drawing.Point(130, 64);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(12, 11);
			this.label9.TabIndex = 5;
			this.label9.Text = "H";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 8F);
			this.label8.Location = new System.Drawing.Point(27, 64);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 11);
			this.label8.TabIndex = 4;
			this.label8.Text = "開始アドレス";
			// 
			// textBoxBinWavNMonAdr
			// 
			this.textBoxBinWavNMonAdr.Location = new System.Drawing.Point(92, 60);
			this.textBoxBinWavNMonAdr.Name = "textBoxBinWavNMonAdr";
			this.textBoxBinWavNMonAdr.Size = new System.Drawing.Size(36, 19);
			this.textBoxBinWavNMonAdr.TabIndex = 3;
			this.textBoxBinWavNMonAdr.Text = "8000";
			this.textBoxBinWavNMonAdr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// radioButtonModeNMon
			// 
			this.radioButtonModeNMon.AutoSize = true;
			this.radioButtonModeNMon.Location = new System.Drawing.Point(8, 45);
			this.radioButtonModeNMon.Name = "radioButtonModeNMon";
			this.radioButtonModeNMon.Size = new System.Drawing.Size(153, 16);
			this.radioButtonModeNMon.TabIndex = 2;
			this.radioButtonModeNMon.Text = "N-BASIC マシン語モニタ用";
			this.radioButtonModeNMon.UseVisualStyleBackColor = true;
			this.radioButtonModeNMon.CheckedChanged += new System.EventHandler(this.radioButtonModeMAC_CheckedChanged);
			// 
			// radioButtonModeMSX
			// 
			this.radioButtonModeMSX.AutoSize = true;
			this.radioButtonModeMSX.Location = new System.Drawing.Point(8, 30);
			this.radioButtonModeMSX.Name = "radioButtonModeMSX";
			this.radioButtonModeMSX.Size = new System.Drawing.Size(46, 16);
			this.radioButtonModeMSX.TabIndex = 1;
			this.radioButtonModeMSX.Text = "MSX";
			this.radioButtonModeMSX.UseVisualStyleBackColor = true;
			this.radioButtonModeMSX.CheckedChanged += new System.EventHandler(this.radioButtonModeMAC_CheckedChanged);
			// 
			// radioButtonModeP6
			// 
			this.radioButtonModeP6.AutoSize = true;
			this.radioButtonModeP6.Checked = true;
			this.radioButtonModeP6.Location = new System.Drawing.Point(8, 15);
			this.radioButtonModeP6.Name = "radioButtonModeP6";
			this.radioButtonModeP6.Size = new System.Drawing.Size(68, 16);
			this.radioButtonModeP6.TabIndex = 0;
			this.radioButtonModeP6.TabStop = true;
			this.radioButtonModeP6.Text = "PC-6001";
			this.radioButtonModeP6.UseVisualStyleBackColor = true;
			this.radioButtonModeP6.CheckedChanged += new System.EventHandler(this.radioButtonModeMAC_CheckedChanged);
			// 
			// groupBoxSrcSpeed
			// 
			this.groupBoxSrcSpeed.Controls.Add(this.radioButtonLOW);
			this.groupBoxSrcSpeed.Controls.Add(this.radioButtonHI);
			this.groupBoxSrcSpeed.Location = new System.Drawing.Point(345, 11);
			this.groupBoxSrcSpeed.Name = "groupBoxSrcSpeed";
			this.groupBoxSrcSpeed.Size = new System.Drawing.Size(78, 55);
			this.groupBoxSrcSpeed.TabIndex = 5;
			this.groupBoxSrcSpeed.TabStop = false;
			this.groupBoxSrcSpeed.Text = "速度";
			// 
			// textBoxCustomDiv
			// 
			this.textBoxCustomDiv.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.textBoxCustomDiv.Location = new System.Drawing.Point(25, 98);
			this.textBoxCustomDiv.Name = "textBoxCustomDiv";
			this.textBoxCustomDiv.Size = new System.Drawing.Size(472, 19);
			this.textBoxCustomDiv.TabIndex = 3;
			this.textBoxCustomDiv.Text = "例） 256,1024,0x1000,0x6000";
			this.textBoxCustomDiv.Click += new System.EventHandler(this.textBoxCustomDiv_Click);
			// 
			// groupBoxSrcWindow
			// 
			this.groupBoxSrcWindow.Controls.Add(this.buttonMonFile);
			this.groupBoxSrcWindow.Controls.Add(this.buttonPureBin);
			this.groupBoxSrcWindow.Controls.Add(this.buttonRevCheck);
			this.groupBoxSrcWindow.Controls.Add(this.textBoxBinBinInfo);
			this.groupBoxSrcWindow.Controls.Add(this.groupBoxMessage);
			this.groupBoxSrcWindow.Controls.Add(this.groupBoxKantan);
			this.groupBoxSrcWindow.Controls.Add(this.buttonStop);
			this.groupBoxSrcWindow.Controls.Add(this.groupBoxSrcOption);
			this.groupBoxSrcWindow.Controls.Add(this.buttonConvert);
			this.groupBoxSrcWindow.Controls.Add(this.checkBoxRev);
			this.groupBoxSrcWindow.Controls.Add(this.buttonPlay);
			this.groupBoxSrcWindow.Controls.Add(this.buttonSrcOpen);
			this.groupBoxSrcWindow.Controls.Add(this.labelSrc);
			this.groupBoxSrcWindow.Controls.Add(this.textBoxBinFile);
			this.groupBoxSrcWindow.Controls.Add(this.richTextBoxBinBin);
			this.groupBoxSrcWindow.Location = new System.Drawing.Point(12, 8);
			this.groupBoxSrcWindow.Name = "groupBoxSrcWindow";
			this.groupBoxSrcWindow.Size = new System.Drawing.Size(533, 716);
			this.groupBoxSrcWindow.TabIndex = 0;
			this.groupBoxSrcWindow.TabStop = false;
			this.groupBoxSrcWindow.Text = "バイナリー→WAV変換";
			// 
			// buttonMonFile
			// 
			this.buttonMonFile.BackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonMonFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMonFile.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonMonFile.ForeColor = System.Drawing.Color.Black;
			this.buttonMonFile.Location = new System.Drawing.Point(93, 529);
			this.buttonMonFile.Name = "buttonMonFile";
			this.buttonMonFile.Size = new System.Drawing.Size(84, 37);
			this.buttonMonFile.TabIndex = 15;
			this.buttonMonFile.Text = "バイナリー→\r\nNマシン語モニタ";
			this.buttonMonFile.UseVisualStyleBackColor = false;
			this.buttonMonFile.Click += new System.EventHandler(this.buttonMonFile_Click);
			// 
			// buttonPureBin
			// 
			this.buttonPureBin.BackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonPureBin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPureBin.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonPureBin.ForeColor = System.Drawing.Color.Black;
			this.buttonPureBin.Location = new System.Drawing.Point(6, 529);
			this.buttonPureBin.Name = "buttonPureBin";
			this.buttonPureBin.Size = new System.Drawing.Size(84, 37);
			this.buttonPureBin.TabIndex = 14;
			this.buttonPureBin.Text = "Nマシン語モニタ\r\n→バイナリー";
			this.buttonPureBin.UseVisualStyleBackColor = false;
			this.buttonPureBin.Click += new System.EventHandler(this.buttonPureBin_Click);
			// 
			// buttonRevCheck
			// 
			this.buttonRevCheck.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonRevCheck.ForeColor = System.Drawing.Color.Black;
			this.buttonRevCheck.Location = new System.Drawing.Point(89, 19);
			this.buttonRevCheck.Name = "buttonRevCheck";
			this.buttonRevCheck.Size = new System.Drawing.Size(75, 23);
			this.buttonRevCheck.TabIndex = 1;
			this.buttonRevCheck.Text = "位相チェック";
			this.buttonRevCheck.UseVisualStyleBackColor = false;
			this.buttonRevCheck.Click += new System.EventHandler(this.buttonRevCheck_Click);
			// 
			// textBoxBinBinInfo
			// 
			this.textBoxBinBinInfo.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxBinBinInfo.Location = new System.Drawing.Point(184, 478);
			this.textBoxBinBinInfo.Multiline = true;
			this.textBoxBinBinInfo.Name = "textBoxBinBinInfo";
			this.textBoxBinBinInfo.ReadOnly = true;
			this.textBoxBinBinInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxBinBinInfo.Size = new System.Drawing.Size(345, 114);
			this.textBoxBinBinInfo.TabIndex = 11;
			// 
			// richTextBoxBinBin
			// 
			this.richTextBoxBinBin.BackColor = System.Drawing.Color.LightGray;
			this.richTextBoxBinBin.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
			this.richTextBoxBinBin.Location = new System.Drawing.Point(184, 233);
			this.richTextBoxBinBin.Name = "richTextBoxBinBin";
			this.richTextBoxBinBin.Size = new System.Drawing.Size(343, 239);
			this.richTextBoxBinBin.TabIndex = 10;
			this.richTextBoxBinBin.Text = "";
			this.richTextBoxBinBin.WordWrap = false;
			// 
			// P6toWAV
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.DimGray;
			this.ClientSize = new System.Drawing.Size(1136, 736);
			this.Controls.Add(this.groupBoxSrcWindow);
			this.Controls.Add(this.groupBoxWav);
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "P6toWAV";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "なんでもピーガーmkII (v1.09)";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.P6toWAV_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.P6toWAV_DragEnter);
			this.groupBoxMessage.ResumeLayout(false);
			this.groupBoxMessage.PerformLayout();
			this.groupBoxWav.ResumeLayout(false);
			this.groupBoxWav.PerformLayout();
			this.groupBoxWavOut.ResumeLayout(false);
			this.groupBoxWavOut.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWavBinPiGaHz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWav)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWavScale)).EndInit();
			this.groupBoxSrcOption.ResumeLayout(false);
			this.groupBoxSrcOption.PerformLayout();
			this.groupBoxKantan.ResumeLayout(false);
			this.groupBoxKantan.PerformLayout();
			this.groupBoxSrcMachine.ResumeLayout(false);
			this.groupBoxSrcMachine.PerformLayout();
			this.groupBoxSrcSpeed.ResumeLayout(false);
			this.groupBoxSrcSpeed.PerformLayout();
			this.groupBoxSrcWindow.ResumeLayout(false);
			this.groupBoxSrcWindow.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBoxMessenger;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Button buttonMessenger;
		private System.Windows.Forms.GroupBox groupBoxMessage;
		private System.Windows.Forms.Button buttonMsgHelp;
		private System.Windows.Forms.Timer timerPlayWav;
		private System.Windows.Forms.GroupBox groupBoxWav;
		private System.Windows.Forms.Label labelOfsHex;
		private System.Windows.Forms.Button buttonWavPrevError;
		private System.Windows.Forms.Button buttonWavNextError;
		private System.Windows.Forms.CheckBox checkBoxWavPointDraw;
		private System.Windows.Forms.Button buttonWavNextStartBit;
		private System.Windows.Forms.Button buttonWavPrevStartBit;
		private System.Windows.Forms.Label labelWavStartCnt;
		private System.Windows.Forms.TextBox textBoxWavStartCnt;
		private System.Windows.Forms.TextBox textBoxWavInfoSmpRate;
		private System.Windows.Forms.Label labelWavColError;
		private System.Windows.Forms.TextBox textBoxWavInfoBit;
		private System.Windows.Forms.Label labelWavColHeader;
		private System.Windows.Forms.TextBox textBoxWavInfoChannel;
		private System.Windows.Forms.Label labelWavInfoBit;
		private System.Windows.Forms.Label labelWavColEndMark;
		private System.Windows.Forms.Label labelWavInfoSmprate;
		private System.Windows.Forms.Label labelWavColGa;
		private System.Windows.Forms.Label labelWavInfoChannel;
		private System.Windows.Forms.Label labelWavColPi;
		private System.Windows.Forms.Label labelWavColStartBit;
		private System.Windows.Forms.GroupBox groupBoxWavOut;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxBinDiv;
		private System.Windows.Forms.CheckBox checkBoxNMonCut;
		private System.Windows.Forms.CheckBox checkBoxMSXCas;
		private System.Windows.Forms.Label labelWavBinBaudText;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxWavBinBaud;
		private System.Windows.Forms.RichTextBox richTextBoxWavBin;
		private System.Windows.Forms.Button buttonWavRevChange;
		private System.Windows.Forms.Button buttonWavToWav;
		private System.Windows.Forms.TextBox textBoxWavBinInfo;
		private System.Windows.Forms.Button buttonWavToBin;
		private System.Windows.Forms.Button buttonWavSetDefault;
		private System.Windows.Forms.Label labelPiGaHzHz;
		private System.Windows.Forms.TextBox textBoxWavBinPiGaHz;
		private System.Windows.Forms.TrackBar trackBarWavBinPiGaHz;
		private System.Windows.Forms.Label labelPiGaHzGa;
		private System.Windows.Forms.TrackBar trackBarThreshold;
		private System.Windows.Forms.Label labelThreshold;
		private System.Windows.Forms.PictureBox pictureBoxWav;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TrackBar trackBarWavScale;
		private System.Windows.Forms.Label labelWavScale;
		private System.Windows.Forms.HScrollBar hScrollBarWavFile;
		private System.Windows.Forms.Button buttonWavOpen;
		private System.Windows.Forms.Label labelWavSrc;
		private System.Windows.Forms.TextBox textBoxWavFile;
		private System.Windows.Forms.ToolTip toolTipRadioButtonAll;
		private System.Windows.Forms.RadioButton radioButtonAuto;
		private System.Windows.Forms.RadioButton radioButtonAll;
		private System.Windows.Forms.RadioButton radioButtonCustomDiv;
		private System.Windows.Forms.RadioButton radioButtonHI;
		private System.Windows.Forms.RadioButton radioButtonLOW;
		private System.Windows.Forms.TextBox textBoxBinFile;
		private System.Windows.Forms.Label labelSrc;
		private System.Windows.Forms.Button buttonSrcOpen;
		private System.Windows.Forms.Button buttonConvert;
		private System.Windows.Forms.Button buttonPlay;
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.GroupBox groupBoxSrcOption;
		private System.Windows.Forms.Label labelBinWavBaudText;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxLastPiTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelSrcShortHeadBlank;
		private System.Windows.Forms.TextBox textBoxShortHeadBlank;
		private System.Windows.Forms.ComboBox comboBoxHz;
		private System.Windows.Forms.Label labelWavRate;
		private System.Windows.Forms.Label labelSrcHz;
		private System.Windows.Forms.Label labelSec3;
		private System.Windows.Forms.Label labelSrcShortHead;
		private System.Windows.Forms.TextBox textBoxShortHead;
		private System.Windows.Forms.Label labelSrcStopBit;
		private System.Windows.Forms.TextBox textBoxStopBit;
		private System.Windows.Forms.Label labelSrcOptionBps;
		private System.Windows.Forms.Label labelSrcOptionBit;
		private System.Windows.Forms.ComboBox comboBoxBaud;
		private System.Windows.Forms.Label labelSrcBps;
		private System.Windows.Forms.Label labelSec2;
		private System.Windows.Forms.Label labelSrcHeaderMark;
		private System.Windows.Forms.TextBox textBoxHeader;
		private System.Windows.Forms.Label labelSec1;
		private System.Windows.Forms.Label labelSrcBlank;
		private System.Windows.Forms.TextBox textBoxBlank;
		private System.Windows.Forms.CheckBox checkBoxRev;
		private System.Windows.Forms.GroupBox groupBoxKantan;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBoxSrcMachine;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxBinWavNMonAdr;
		private System.Windows.Forms.RadioButton radioButtonModeNMon;
		private System.Windows.Forms.RadioButton radioButtonModeMSX;
		private System.Windows.Forms.RadioButton radioButtonModeP6;
		private System.Windows.Forms.GroupBox groupBoxSrcSpeed;
		private System.Windows.Forms.TextBox textBoxCustomDiv;
		private System.Windows.Forms.GroupBox groupBoxSrcWindow;
		private System.Windows.Forms.Button buttonMonFile;
		private System.Windows.Forms.Button buttonPureBin;
		private System.Windows.Forms.Button buttonRevCheck;
		private System.Windows.Forms.TextBox textBoxBinBinInfo;
		private System.Windows.Forms.RichTextBox richTextBoxBinBin;
	}
}
