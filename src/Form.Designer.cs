namespace PB2IMG2
{
	partial class Form
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnselectimg;
		private System.Windows.Forms.Button btnselectxml;
		private System.Windows.Forms.TextBox txtboximglocation;
		private System.Windows.Forms.TextBox txtboxxmllocation;
		private System.Windows.Forms.PictureBox imgbox;
		private System.Windows.Forms.RichTextBox txtboxxml;
		private System.Windows.Forms.Button btnsavexml;
		private System.Windows.Forms.TextBox txtboxpixelx;
		private System.Windows.Forms.Label lblxsize;
		private System.Windows.Forms.Label lblysize;
		private System.Windows.Forms.TextBox txtboxpixely;
		private System.Windows.Forms.Label lblypos;
		private System.Windows.Forms.TextBox txtboxypos;
		private System.Windows.Forms.Label lblxpos;
		private System.Windows.Forms.TextBox txtboxxpos;
		private System.Windows.Forms.Button btnexecute;
		private System.Windows.Forms.RadioButton radiostandard;
		private System.Windows.Forms.RadioButton radiovertical;
		private System.Windows.Forms.RadioButton radiolateral;
		private System.Windows.Forms.CheckBox checkalpha;
		private System.Windows.Forms.Label lblyoff;
		private System.Windows.Forms.TextBox txtboxyoff;
		private System.Windows.Forms.Label lblxoff;
		private System.Windows.Forms.TextBox txtboxxoff;
		private System.Windows.Forms.Label lblbg;
		private System.Windows.Forms.ComboBox combobg;
		private System.Windows.Forms.Label lblattach;
		private System.Windows.Forms.TextBox txtboxattach;
		private System.Windows.Forms.CheckBox checkfront;
		private System.Windows.Forms.CheckBox checkshadows;
		private System.Windows.Forms.Label lblxind;
		private System.Windows.Forms.Label lblyind;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radio2dx;
		private System.Windows.Forms.ProgressBar barx;
		private System.Windows.Forms.Label lblx;
		private System.Windows.Forms.ProgressBar bary;
		private System.Windows.Forms.Label lbly;
		private System.Windows.Forms.ListBox listbox;
		private System.Windows.Forms.ListBox listboxx;
		private System.Windows.Forms.ListBox listboxy;
		private System.Windows.Forms.CheckBox checkxml;
		private System.Windows.Forms.CheckBox checkimg;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radio3dxx;
		private System.Windows.Forms.RadioButton radio3dxy;
		private System.Windows.Forms.RadioButton radio2dy;
		private System.Windows.Forms.RadioButton radio3dyy;
		private System.Windows.Forms.RadioButton radio3dyx;
		private System.Windows.Forms.CheckBox checksimulation;
		private System.Windows.Forms.RadioButton radiomultilayer;
		private System.Windows.Forms.RadioButton radiosimulation2;
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form));
			this.btnselectimg = new System.Windows.Forms.Button();
			this.btnselectxml = new System.Windows.Forms.Button();
			this.txtboximglocation = new System.Windows.Forms.TextBox();
			this.txtboxxmllocation = new System.Windows.Forms.TextBox();
			this.imgbox = new System.Windows.Forms.PictureBox();
			this.txtboxxml = new System.Windows.Forms.RichTextBox();
			this.btnsavexml = new System.Windows.Forms.Button();
			this.txtboxpixelx = new System.Windows.Forms.TextBox();
			this.lblxsize = new System.Windows.Forms.Label();
			this.lblysize = new System.Windows.Forms.Label();
			this.txtboxpixely = new System.Windows.Forms.TextBox();
			this.lblypos = new System.Windows.Forms.Label();
			this.txtboxypos = new System.Windows.Forms.TextBox();
			this.lblxpos = new System.Windows.Forms.Label();
			this.txtboxxpos = new System.Windows.Forms.TextBox();
			this.btnexecute = new System.Windows.Forms.Button();
			this.radiostandard = new System.Windows.Forms.RadioButton();
			this.radiovertical = new System.Windows.Forms.RadioButton();
			this.radiolateral = new System.Windows.Forms.RadioButton();
			this.checkalpha = new System.Windows.Forms.CheckBox();
			this.lblyoff = new System.Windows.Forms.Label();
			this.txtboxyoff = new System.Windows.Forms.TextBox();
			this.lblxoff = new System.Windows.Forms.Label();
			this.txtboxxoff = new System.Windows.Forms.TextBox();
			this.lblbg = new System.Windows.Forms.Label();
			this.combobg = new System.Windows.Forms.ComboBox();
			this.lblattach = new System.Windows.Forms.Label();
			this.txtboxattach = new System.Windows.Forms.TextBox();
			this.checkfront = new System.Windows.Forms.CheckBox();
			this.checkshadows = new System.Windows.Forms.CheckBox();
			this.lblxind = new System.Windows.Forms.Label();
			this.lblyind = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.radio2dx = new System.Windows.Forms.RadioButton();
			this.barx = new System.Windows.Forms.ProgressBar();
			this.lblx = new System.Windows.Forms.Label();
			this.bary = new System.Windows.Forms.ProgressBar();
			this.lbly = new System.Windows.Forms.Label();
			this.listbox = new System.Windows.Forms.ListBox();
			this.listboxx = new System.Windows.Forms.ListBox();
			this.listboxy = new System.Windows.Forms.ListBox();
			this.checkxml = new System.Windows.Forms.CheckBox();
			this.checkimg = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.radio3dxx = new System.Windows.Forms.RadioButton();
			this.radio3dxy = new System.Windows.Forms.RadioButton();
			this.radio2dy = new System.Windows.Forms.RadioButton();
			this.radio3dyy = new System.Windows.Forms.RadioButton();
			this.radio3dyx = new System.Windows.Forms.RadioButton();
			this.checksimulation = new System.Windows.Forms.CheckBox();
			this.radiomultilayer = new System.Windows.Forms.RadioButton();
			this.radiosimulation2 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.imgbox)).BeginInit();
			this.SuspendLayout();
			// 
			// btnselectimg
			// 
			this.btnselectimg.Location = new System.Drawing.Point(13, 15);
			this.btnselectimg.Name = "btnselectimg";
			this.btnselectimg.Size = new System.Drawing.Size(137, 22);
			this.btnselectimg.TabIndex = 0;
			this.btnselectimg.Text = "SELECT IMAGE";
			this.btnselectimg.UseVisualStyleBackColor = true;
			this.btnselectimg.Click += new System.EventHandler(this.BtnSelectImgClick);
			// 
			// btnselectxml
			// 
			this.btnselectxml.Location = new System.Drawing.Point(12, 43);
			this.btnselectxml.Name = "btnselectxml";
			this.btnselectxml.Size = new System.Drawing.Size(137, 22);
			this.btnselectxml.TabIndex = 1;
			this.btnselectxml.Text = "SELECT PB2 XML";
			this.btnselectxml.UseVisualStyleBackColor = true;
			this.btnselectxml.Click += new System.EventHandler(this.BtnSelectXmlClick);
			// 
			// txtboximglocation
			// 
			this.txtboximglocation.Location = new System.Drawing.Point(156, 15);
			this.txtboximglocation.Name = "txtboximglocation";
			this.txtboximglocation.Size = new System.Drawing.Size(493, 20);
			this.txtboximglocation.TabIndex = 2;
			this.txtboximglocation.TextChanged += new System.EventHandler(this.Txtboximglocation_TextChanged);
			// 
			// txtboxxmllocation
			// 
			this.txtboxxmllocation.Location = new System.Drawing.Point(156, 43);
			this.txtboxxmllocation.Name = "txtboxxmllocation";
			this.txtboxxmllocation.Size = new System.Drawing.Size(493, 20);
			this.txtboxxmllocation.TabIndex = 3;
			this.txtboxxmllocation.TextChanged += new System.EventHandler(this.Txtboxxmllocation_TextChanged);
			// 
			// imgbox
			// 
			this.imgbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.imgbox.Location = new System.Drawing.Point(655, 12);
			this.imgbox.Name = "imgbox";
			this.imgbox.Size = new System.Drawing.Size(370, 370);
			this.imgbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.imgbox.TabIndex = 4;
			this.imgbox.TabStop = false;
			// 
			// txtboxxml
			// 
			this.txtboxxml.Enabled = false;
			this.txtboxxml.Location = new System.Drawing.Point(159, 204);
			this.txtboxxml.Name = "txtboxxml";
			this.txtboxxml.Size = new System.Drawing.Size(490, 150);
			this.txtboxxml.TabIndex = 5;
			this.txtboxxml.Text = "";
			// 
			// btnsavexml
			// 
			this.btnsavexml.Enabled = false;
			this.btnsavexml.Location = new System.Drawing.Point(159, 360);
			this.btnsavexml.Name = "btnsavexml";
			this.btnsavexml.Size = new System.Drawing.Size(415, 22);
			this.btnsavexml.TabIndex = 6;
			this.btnsavexml.Text = "SAVE XML FILE";
			this.btnsavexml.UseVisualStyleBackColor = true;
			this.btnsavexml.Click += new System.EventHandler(this.BtnsavexmlClick);
			// 
			// txtboxpixelx
			// 
			this.txtboxpixelx.Location = new System.Drawing.Point(241, 79);
			this.txtboxpixelx.Name = "txtboxpixelx";
			this.txtboxpixelx.Size = new System.Drawing.Size(34, 20);
			this.txtboxpixelx.TabIndex = 7;
			this.txtboxpixelx.Text = "10";
			// 
			// lblxsize
			// 
			this.lblxsize.AutoSize = true;
			this.lblxsize.Location = new System.Drawing.Point(155, 82);
			this.lblxsize.Name = "lblxsize";
			this.lblxsize.Size = new System.Drawing.Size(86, 13);
			this.lblxsize.TabIndex = 8;
			this.lblxsize.Text = "PIXEL X SIZE   :";
			// 
			// lblysize
			// 
			this.lblysize.AutoSize = true;
			this.lblysize.Location = new System.Drawing.Point(278, 82);
			this.lblysize.Name = "lblysize";
			this.lblysize.Size = new System.Drawing.Size(86, 13);
			this.lblysize.TabIndex = 10;
			this.lblysize.Text = "PIXEL Y SIZE   :";
			// 
			// txtboxpixely
			// 
			this.txtboxpixely.Location = new System.Drawing.Point(364, 79);
			this.txtboxpixely.Name = "txtboxpixely";
			this.txtboxpixely.Size = new System.Drawing.Size(34, 20);
			this.txtboxpixely.TabIndex = 9;
			this.txtboxpixely.Text = "10";
			// 
			// lblypos
			// 
			this.lblypos.AutoSize = true;
			this.lblypos.Location = new System.Drawing.Point(534, 82);
			this.lblypos.Name = "lblypos";
			this.lblypos.Size = new System.Drawing.Size(71, 13);
			this.lblypos.TabIndex = 14;
			this.lblypos.Text = "Y POSITION:";
			// 
			// txtboxypos
			// 
			this.txtboxypos.Location = new System.Drawing.Point(608, 79);
			this.txtboxypos.Name = "txtboxypos";
			this.txtboxypos.Size = new System.Drawing.Size(41, 20);
			this.txtboxypos.TabIndex = 13;
			this.txtboxypos.Text = "0";
			// 
			// lblxpos
			// 
			this.lblxpos.AutoSize = true;
			this.lblxpos.Location = new System.Drawing.Point(408, 82);
			this.lblxpos.Name = "lblxpos";
			this.lblxpos.Size = new System.Drawing.Size(71, 13);
			this.lblxpos.TabIndex = 12;
			this.lblxpos.Text = "X POSITION:";
			// 
			// txtboxxpos
			// 
			this.txtboxxpos.Location = new System.Drawing.Point(482, 79);
			this.txtboxxpos.Name = "txtboxxpos";
			this.txtboxxpos.Size = new System.Drawing.Size(41, 20);
			this.txtboxxpos.TabIndex = 11;
			this.txtboxxpos.Text = "0";
			// 
			// btnexecute
			// 
			this.btnexecute.Enabled = false;
			this.btnexecute.Location = new System.Drawing.Point(13, 71);
			this.btnexecute.Name = "btnexecute";
			this.btnexecute.Size = new System.Drawing.Size(137, 28);
			this.btnexecute.TabIndex = 15;
			this.btnexecute.Text = "INSERT IMAGE";
			this.btnexecute.UseVisualStyleBackColor = true;
			this.btnexecute.Click += new System.EventHandler(this.BtnexecuteClick);
			// 
			// radiostandard
			// 
			this.radiostandard.AutoSize = true;
			this.radiostandard.Checked = true;
			this.radiostandard.Location = new System.Drawing.Point(12, 101);
			this.radiostandard.Name = "radiostandard";
			this.radiostandard.Size = new System.Drawing.Size(56, 17);
			this.radiostandard.TabIndex = 16;
			this.radiostandard.TabStop = true;
			this.radiostandard.Text = "BASIC";
			this.radiostandard.UseVisualStyleBackColor = true;
			// 
			// radiovertical
			// 
			this.radiovertical.AutoSize = true;
			this.radiovertical.Location = new System.Drawing.Point(12, 122);
			this.radiovertical.Name = "radiovertical";
			this.radiovertical.Size = new System.Drawing.Size(77, 17);
			this.radiovertical.TabIndex = 18;
			this.radiovertical.Text = "VERTICAL";
			this.radiovertical.UseVisualStyleBackColor = true;
			// 
			// radiolateral
			// 
			this.radiolateral.AutoSize = true;
			this.radiolateral.Location = new System.Drawing.Point(12, 143);
			this.radiolateral.Name = "radiolateral";
			this.radiolateral.Size = new System.Drawing.Size(73, 17);
			this.radiolateral.TabIndex = 20;
			this.radiolateral.Text = "LATERAL";
			this.radiolateral.UseVisualStyleBackColor = true;
			// 
			// checkalpha
			// 
			this.checkalpha.AutoSize = true;
			this.checkalpha.Checked = true;
			this.checkalpha.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkalpha.Location = new System.Drawing.Point(159, 179);
			this.checkalpha.Name = "checkalpha";
			this.checkalpha.Size = new System.Drawing.Size(163, 17);
			this.checkalpha.TabIndex = 21;
			this.checkalpha.Text = "CHECK FOR ALPHA LAYER";
			this.checkalpha.UseVisualStyleBackColor = true;
			// 
			// lblyoff
			// 
			this.lblyoff.AutoSize = true;
			this.lblyoff.Location = new System.Drawing.Point(534, 114);
			this.lblyoff.Name = "lblyoff";
			this.lblyoff.Size = new System.Drawing.Size(70, 13);
			this.lblyoff.TabIndex = 25;
			this.lblyoff.Text = "Y OFFSET   :";
			// 
			// txtboxyoff
			// 
			this.txtboxyoff.Location = new System.Drawing.Point(608, 112);
			this.txtboxyoff.Name = "txtboxyoff";
			this.txtboxyoff.Size = new System.Drawing.Size(41, 20);
			this.txtboxyoff.TabIndex = 24;
			// 
			// lblxoff
			// 
			this.lblxoff.AutoSize = true;
			this.lblxoff.Location = new System.Drawing.Point(409, 114);
			this.lblxoff.Name = "lblxoff";
			this.lblxoff.Size = new System.Drawing.Size(70, 13);
			this.lblxoff.TabIndex = 23;
			this.lblxoff.Text = "X OFFSET   :";
			// 
			// txtboxxoff
			// 
			this.txtboxxoff.Location = new System.Drawing.Point(482, 112);
			this.txtboxxoff.Name = "txtboxxoff";
			this.txtboxxoff.Size = new System.Drawing.Size(41, 20);
			this.txtboxxoff.TabIndex = 22;
			// 
			// lblbg
			// 
			this.lblbg.AutoSize = true;
			this.lblbg.Location = new System.Drawing.Point(155, 114);
			this.lblbg.Name = "lblbg";
			this.lblbg.Size = new System.Drawing.Size(86, 13);
			this.lblbg.TabIndex = 26;
			this.lblbg.Text = "BACKGROUND:";
			// 
			// combobg
			// 
			this.combobg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobg.FormattingEnabled = true;
			this.combobg.Items.AddRange(new object[] {
									"Basic",
									"Ground",
									"Usurpation",
									"White",
									"Elevator path",
									"Impure Canal",
									"Red",
									"Green",
									"Blue",
									"Damned",
									"Panel default",
									"Panel bright",
									"Panel dark",
									"Rocks",
									"Pixel wall",
									"Pixel background",
									"Pixel open door",
									"Shadow only"});
			this.combobg.Location = new System.Drawing.Point(241, 111);
			this.combobg.Name = "combobg";
			this.combobg.Size = new System.Drawing.Size(157, 21);
			this.combobg.TabIndex = 27;
			this.combobg.SelectedIndexChanged += new System.EventHandler(this.Combobg_SelectedIndexChanged);
			// 
			// lblattach
			// 
			this.lblattach.AutoSize = true;
			this.lblattach.Location = new System.Drawing.Point(409, 146);
			this.lblattach.Name = "lblattach";
			this.lblattach.Size = new System.Drawing.Size(71, 13);
			this.lblattach.TabIndex = 28;
			this.lblattach.Text = "ATTACH TO:";
			// 
			// txtboxattach
			// 
			this.txtboxattach.Location = new System.Drawing.Point(482, 143);
			this.txtboxattach.Name = "txtboxattach";
			this.txtboxattach.Size = new System.Drawing.Size(167, 20);
			this.txtboxattach.TabIndex = 29;
			// 
			// checkfront
			// 
			this.checkfront.AutoSize = true;
			this.checkfront.Location = new System.Drawing.Point(404, 179);
			this.checkfront.Name = "checkfront";
			this.checkfront.Size = new System.Drawing.Size(114, 17);
			this.checkfront.TabIndex = 30;
			this.checkfront.Text = "DRAW IN FRONT";
			this.checkfront.UseVisualStyleBackColor = true;
			// 
			// checkshadows
			// 
			this.checkshadows.AutoSize = true;
			this.checkshadows.Checked = true;
			this.checkshadows.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkshadows.Location = new System.Drawing.Point(524, 179);
			this.checkshadows.Name = "checkshadows";
			this.checkshadows.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkshadows.Size = new System.Drawing.Size(125, 17);
			this.checkshadows.TabIndex = 31;
			this.checkshadows.Text = "SPAWN SHADOWS";
			this.checkshadows.UseVisualStyleBackColor = true;
			// 
			// lblxind
			// 
			this.lblxind.AutoSize = true;
			this.lblxind.Enabled = false;
			this.lblxind.Location = new System.Drawing.Point(12, 338);
			this.lblxind.Name = "lblxind";
			this.lblxind.Size = new System.Drawing.Size(17, 13);
			this.lblxind.TabIndex = 34;
			this.lblxind.Text = "X:";
			// 
			// lblyind
			// 
			this.lblyind.AutoSize = true;
			this.lblyind.Enabled = false;
			this.lblyind.Location = new System.Drawing.Point(12, 364);
			this.lblyind.Name = "lblyind";
			this.lblyind.Size = new System.Drawing.Size(17, 13);
			this.lblyind.TabIndex = 35;
			this.lblyind.Text = "Y:";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(577, 365);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 36;
			this.label1.Text = "made by rvance";
			// 
			// radio2dx
			// 
			this.radio2dx.AutoSize = true;
			this.radio2dx.Location = new System.Drawing.Point(12, 164);
			this.radio2dx.Name = "radio2dx";
			this.radio2dx.Size = new System.Drawing.Size(135, 17);
			this.radio2dx.TabIndex = 38;
			this.radio2dx.Text = "ONE DIMENSIONAL X";
			this.radio2dx.UseVisualStyleBackColor = true;
			// 
			// barx
			// 
			this.barx.Location = new System.Drawing.Point(28, 335);
			this.barx.Name = "barx";
			this.barx.Size = new System.Drawing.Size(95, 20);
			this.barx.TabIndex = 39;
			// 
			// lblx
			// 
			this.lblx.AutoSize = true;
			this.lblx.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblx.Enabled = false;
			this.lblx.Location = new System.Drawing.Point(125, 338);
			this.lblx.Name = "lblx";
			this.lblx.Size = new System.Drawing.Size(31, 13);
			this.lblx.TabIndex = 40;
			this.lblx.Text = "        ";
			// 
			// bary
			// 
			this.bary.Location = new System.Drawing.Point(28, 361);
			this.bary.Name = "bary";
			this.bary.Size = new System.Drawing.Size(95, 20);
			this.bary.TabIndex = 41;
			// 
			// lbly
			// 
			this.lbly.AutoSize = true;
			this.lbly.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbly.Enabled = false;
			this.lbly.Location = new System.Drawing.Point(125, 364);
			this.lbly.Name = "lbly";
			this.lbly.Size = new System.Drawing.Size(31, 13);
			this.lbly.TabIndex = 42;
			this.lbly.Text = "        ";
			// 
			// listbox
			// 
			this.listbox.FormattingEnabled = true;
			this.listbox.Location = new System.Drawing.Point(1052, 11);
			this.listbox.Name = "listbox";
			this.listbox.Size = new System.Drawing.Size(68, 368);
			this.listbox.TabIndex = 43;
			// 
			// listboxx
			// 
			this.listboxx.FormattingEnabled = true;
			this.listboxx.Location = new System.Drawing.Point(1126, 11);
			this.listboxx.Name = "listboxx";
			this.listboxx.Size = new System.Drawing.Size(68, 186);
			this.listboxx.TabIndex = 44;
			// 
			// listboxy
			// 
			this.listboxy.FormattingEnabled = true;
			this.listboxy.Location = new System.Drawing.Point(1126, 193);
			this.listboxy.Name = "listboxy";
			this.listboxy.Size = new System.Drawing.Size(68, 186);
			this.listboxy.TabIndex = 45;
			// 
			// checkxml
			// 
			this.checkxml.AutoSize = true;
			this.checkxml.Checked = true;
			this.checkxml.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkxml.Location = new System.Drawing.Point(216, 145);
			this.checkxml.Name = "checkxml";
			this.checkxml.Size = new System.Drawing.Size(48, 17);
			this.checkxml.TabIndex = 46;
			this.checkxml.Text = "XML";
			this.checkxml.UseVisualStyleBackColor = true;
			this.checkxml.CheckedChanged += new System.EventHandler(this.CheckxmlCheckedChanged);
			// 
			// checkimg
			// 
			this.checkimg.AutoSize = true;
			this.checkimg.Checked = true;
			this.checkimg.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkimg.Location = new System.Drawing.Point(261, 145);
			this.checkimg.Name = "checkimg";
			this.checkimg.Size = new System.Drawing.Size(60, 17);
			this.checkimg.TabIndex = 47;
			this.checkimg.Text = "IMAGE";
			this.checkimg.UseVisualStyleBackColor = true;
			this.checkimg.CheckedChanged += new System.EventHandler(this.CheckimgCheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(155, 146);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 13);
			this.label2.TabIndex = 48;
			this.label2.Text = "PREVIEW:";
			// 
			// radio3dxx
			// 
			this.radio3dxx.AutoSize = true;
			this.radio3dxx.Location = new System.Drawing.Point(12, 206);
			this.radio3dxx.Name = "radio3dxx";
			this.radio3dxx.Size = new System.Drawing.Size(145, 17);
			this.radio3dxx.TabIndex = 49;
			this.radio3dxx.Text = "TWO DIMENSIONAL XX";
			this.radio3dxx.UseVisualStyleBackColor = true;
			// 
			// radio3dxy
			// 
			this.radio3dxy.AutoSize = true;
			this.radio3dxy.Location = new System.Drawing.Point(12, 227);
			this.radio3dxy.Name = "radio3dxy";
			this.radio3dxy.Size = new System.Drawing.Size(145, 17);
			this.radio3dxy.TabIndex = 50;
			this.radio3dxy.Text = "TWO DIMENSIONAL XY";
			this.radio3dxy.UseVisualStyleBackColor = true;
			// 
			// radio2dy
			// 
			this.radio2dy.AutoSize = true;
			this.radio2dy.Location = new System.Drawing.Point(11, 185);
			this.radio2dy.Name = "radio2dy";
			this.radio2dy.Size = new System.Drawing.Size(135, 17);
			this.radio2dy.TabIndex = 51;
			this.radio2dy.Text = "ONE DIMENSIONAL Y";
			this.radio2dy.UseVisualStyleBackColor = true;
			// 
			// radio3dyy
			// 
			this.radio3dyy.AutoSize = true;
			this.radio3dyy.Location = new System.Drawing.Point(12, 269);
			this.radio3dyy.Name = "radio3dyy";
			this.radio3dyy.Size = new System.Drawing.Size(145, 17);
			this.radio3dyy.TabIndex = 53;
			this.radio3dyy.Text = "TWO DIMENSIONAL YY";
			this.radio3dyy.UseVisualStyleBackColor = true;
			// 
			// radio3dyx
			// 
			this.radio3dyx.AutoSize = true;
			this.radio3dyx.Location = new System.Drawing.Point(12, 248);
			this.radio3dyx.Name = "radio3dyx";
			this.radio3dyx.Size = new System.Drawing.Size(145, 17);
			this.radio3dyx.TabIndex = 52;
			this.radio3dyx.Text = "TWO DIMENSIONAL YX";
			this.radio3dyx.UseVisualStyleBackColor = true;
			// 
			// checksimulation
			// 
			this.checksimulation.AutoSize = true;
			this.checksimulation.Enabled = false;
			this.checksimulation.Location = new System.Drawing.Point(320, 145);
			this.checksimulation.Name = "checksimulation";
			this.checksimulation.Size = new System.Drawing.Size(92, 17);
			this.checksimulation.TabIndex = 54;
			this.checksimulation.Text = "SIMULATION";
			this.checksimulation.UseVisualStyleBackColor = true;
			// 
			// radiomultilayer
			// 
			this.radiomultilayer.AutoSize = true;
			this.radiomultilayer.Location = new System.Drawing.Point(12, 290);
			this.radiomultilayer.Name = "radiomultilayer";
			this.radiomultilayer.Size = new System.Drawing.Size(127, 17);
			this.radiomultilayer.TabIndex = 55;
			this.radiomultilayer.Text = "MULTILAYER 2D XX";
			this.radiomultilayer.UseVisualStyleBackColor = true;
			// 
			// radiosimulation2
			// 
			this.radiosimulation2.AutoSize = true;
			this.radiosimulation2.Enabled = false;
			this.radiosimulation2.Location = new System.Drawing.Point(12, 311);
			this.radiosimulation2.Name = "radiosimulation2";
			this.radiosimulation2.Size = new System.Drawing.Size(96, 17);
			this.radiosimulation2.TabIndex = 56;
			this.radiosimulation2.Text = "SIMULATE 2D";
			this.radiosimulation2.UseVisualStyleBackColor = true;
			// 
			// Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1040, 391);
			this.Controls.Add(this.radiosimulation2);
			this.Controls.Add(this.radiomultilayer);
			this.Controls.Add(this.checksimulation);
			this.Controls.Add(this.radio3dyy);
			this.Controls.Add(this.radio3dyx);
			this.Controls.Add(this.radio2dy);
			this.Controls.Add(this.radio3dxy);
			this.Controls.Add(this.radio3dxx);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.checkimg);
			this.Controls.Add(this.checkxml);
			this.Controls.Add(this.listboxy);
			this.Controls.Add(this.listboxx);
			this.Controls.Add(this.listbox);
			this.Controls.Add(this.lbly);
			this.Controls.Add(this.bary);
			this.Controls.Add(this.lblx);
			this.Controls.Add(this.barx);
			this.Controls.Add(this.radio2dx);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblyind);
			this.Controls.Add(this.lblxind);
			this.Controls.Add(this.checkshadows);
			this.Controls.Add(this.checkfront);
			this.Controls.Add(this.txtboxattach);
			this.Controls.Add(this.lblattach);
			this.Controls.Add(this.combobg);
			this.Controls.Add(this.lblbg);
			this.Controls.Add(this.lblyoff);
			this.Controls.Add(this.txtboxyoff);
			this.Controls.Add(this.lblxoff);
			this.Controls.Add(this.txtboxxoff);
			this.Controls.Add(this.checkalpha);
			this.Controls.Add(this.radiolateral);
			this.Controls.Add(this.radiovertical);
			this.Controls.Add(this.radiostandard);
			this.Controls.Add(this.btnexecute);
			this.Controls.Add(this.lblypos);
			this.Controls.Add(this.txtboxypos);
			this.Controls.Add(this.lblxpos);
			this.Controls.Add(this.txtboxxpos);
			this.Controls.Add(this.lblysize);
			this.Controls.Add(this.txtboxpixely);
			this.Controls.Add(this.lblxsize);
			this.Controls.Add(this.txtboxpixelx);
			this.Controls.Add(this.btnsavexml);
			this.Controls.Add(this.txtboxxml);
			this.Controls.Add(this.imgbox);
			this.Controls.Add(this.txtboxxmllocation);
			this.Controls.Add(this.txtboximglocation);
			this.Controls.Add(this.btnselectxml);
			this.Controls.Add(this.btnselectimg);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form";
			this.Text = "PB2IMG 2.1";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.imgbox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
	}
}
