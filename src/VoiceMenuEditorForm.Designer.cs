namespace MlSampleWindowCS_IVR
{
     partial class VoiceMenuEditorForm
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

          #region Windows Form Designer generated event

          /// <summary>
          /// Required method for Designer support - do not modify
          /// the contents of this method with the code editor.
          /// </summary>
          private void InitializeComponent()
          {
               this.components = new global::System.ComponentModel.Container();
               this.buttonOK = new global::System.Windows.Forms.Button();
               this.labelMenuName = new global::System.Windows.Forms.Label();
               this.textBoxMenuName = new global::System.Windows.Forms.TextBox();
               this.label1 = new global::System.Windows.Forms.Label();
               this.textBoxRepeatTime = new global::System.Windows.Forms.TextBox();
               this.checkBoxRepeat = new global::System.Windows.Forms.CheckBox();
               this.listBoxSteps = new global::System.Windows.Forms.ListBox();
               this.groupBox1 = new global::System.Windows.Forms.GroupBox();
               this.panelStep = new System.Windows.Forms.Panel();
               this.comboBoxSteps = new global::System.Windows.Forms.ComboBox();
               this.buttonDel = new global::System.Windows.Forms.Button();
               this.buttonDown = new global::System.Windows.Forms.Button();
               this.buttonUp = new global::System.Windows.Forms.Button();
               this.buttonAdd = new global::System.Windows.Forms.Button();
               this.groupBox2 = new global::System.Windows.Forms.GroupBox();
               this.comboBoxSharp = new global::System.Windows.Forms.ComboBox();
               this.comboBoxNumber6 = new global::System.Windows.Forms.ComboBox();
               this.comboBoxStar = new global::System.Windows.Forms.ComboBox();
               this.label2 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber5 = new global::System.Windows.Forms.ComboBox();
               this.label8 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber8 = new global::System.Windows.Forms.ComboBox();
               this.label5 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber4 = new global::System.Windows.Forms.ComboBox();
               this.label3 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber9 = new global::System.Windows.Forms.ComboBox();
               this.label9 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber2 = new global::System.Windows.Forms.ComboBox();
               this.label10 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber7 = new global::System.Windows.Forms.ComboBox();
               this.label6 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber3 = new global::System.Windows.Forms.ComboBox();
               this.label4 = new global::System.Windows.Forms.Label();
               this.label11 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber1 = new global::System.Windows.Forms.ComboBox();
               this.label12 = new global::System.Windows.Forms.Label();
               this.comboBoxNumber0 = new global::System.Windows.Forms.ComboBox();
               this.label7 = new global::System.Windows.Forms.Label();
               this.label13 = new global::System.Windows.Forms.Label();
               this.groupBox3 = new global::System.Windows.Forms.GroupBox();
               this.radioButtonDefaultMenu = new System.Windows.Forms.RadioButton();
               this.button2 = new global::System.Windows.Forms.Button();
               this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
               this.groupBox1.SuspendLayout();
               this.groupBox2.SuspendLayout();
               this.groupBox3.SuspendLayout();
               this.SuspendLayout();
               // 
               // buttonOK
               // 
               this.buttonOK.Location = new global::System.Drawing.Point(232, 292);
               this.buttonOK.Name = "buttonOK";
               this.buttonOK.Size = new global::System.Drawing.Size(75, 23);
               this.buttonOK.TabIndex = 0;
               this.buttonOK.Text = "OK";
               this.buttonOK.UseVisualStyleBackColor = true;
               this.buttonOK.Click += new global::System.EventHandler(this.buttonOK_Click);
               // 
               // labelMenuName
               // 
               this.labelMenuName.AutoSize = true;
               this.labelMenuName.Location = new global::System.Drawing.Point(12, 15);
               this.labelMenuName.Name = "labelMenuName";
               this.labelMenuName.Size = new global::System.Drawing.Size(38, 13);
               this.labelMenuName.TabIndex = 1;
               this.labelMenuName.Text = "Name:";
               // 
               // textBoxMenuName
               // 
               this.textBoxMenuName.Location = new global::System.Drawing.Point(56, 12);
               this.textBoxMenuName.Name = "textBoxMenuName";
               this.textBoxMenuName.Size = new global::System.Drawing.Size(261, 20);
               this.textBoxMenuName.TabIndex = 2;
               this.textBoxMenuName.TextChanged += new global::System.EventHandler(this.textBoxMenuName_TextChanged);
               // 
               // label1
               // 
               this.label1.AutoSize = true;
               this.label1.Location = new global::System.Drawing.Point(164, 22);
               this.label1.Name = "label1";
               this.label1.Size = new global::System.Drawing.Size(24, 13);
               this.label1.TabIndex = 59;
               this.label1.Text = "sec";
               // 
               // textBoxRepeatTime
               // 
               this.textBoxRepeatTime.Location = new global::System.Drawing.Point(98, 19);
               this.textBoxRepeatTime.Name = "textBoxRepeatTime";
               this.textBoxRepeatTime.Size = new global::System.Drawing.Size(60, 20);
               this.textBoxRepeatTime.TabIndex = 58;
               this.textBoxRepeatTime.Text = "10";
               this.textBoxRepeatTime.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
               this.textBoxRepeatTime.TextChanged += new global::System.EventHandler(this.textBoxRepeatTime_TextChanged);
               // 
               // checkBoxRepeat
               // 
               this.checkBoxRepeat.AutoSize = true;
               this.checkBoxRepeat.Checked = true;
               this.checkBoxRepeat.CheckState = global::System.Windows.Forms.CheckState.Checked;
               this.checkBoxRepeat.Location = new global::System.Drawing.Point(7, 21);
               this.checkBoxRepeat.Name = "checkBoxRepeat";
               this.checkBoxRepeat.Size = new global::System.Drawing.Size(85, 17);
               this.checkBoxRepeat.TabIndex = 57;
               this.checkBoxRepeat.Text = "Repeat after";
               this.checkBoxRepeat.UseVisualStyleBackColor = true;
               this.checkBoxRepeat.CheckedChanged += new global::System.EventHandler(this.checkBoxRepeat_CheckedChanged);
               // 
               // listBoxSteps
               // 
               this.listBoxSteps.Anchor = (global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom)
                            | global::System.Windows.Forms.AnchorStyles.Left));
               this.listBoxSteps.FormattingEnabled = true;
               this.listBoxSteps.Location = new global::System.Drawing.Point(6, 19);
               this.listBoxSteps.Name = "listBoxSteps";
               this.listBoxSteps.Size = new global::System.Drawing.Size(246, 121);
               this.listBoxSteps.TabIndex = 61;
               this.listBoxSteps.SelectedIndexChanged += new global::System.EventHandler(this.listBoxSteps_SelectedIndexChanged);
               // 
               // groupBox1
               // 
               this.groupBox1.Controls.Add(this.panelStep);
               this.groupBox1.Controls.Add(this.comboBoxSteps);
               this.groupBox1.Controls.Add(this.listBoxSteps);
               this.groupBox1.Controls.Add(this.buttonDel);
               this.groupBox1.Controls.Add(this.buttonDown);
               this.groupBox1.Controls.Add(this.buttonUp);
               this.groupBox1.Controls.Add(this.buttonAdd);
               this.groupBox1.Location = new global::System.Drawing.Point(5, 35);
               this.groupBox1.Name = "groupBox1";
               this.groupBox1.Size = new global::System.Drawing.Size(312, 178);
               this.groupBox1.TabIndex = 62;
               this.groupBox1.TabStop = false;
               this.groupBox1.Text = "Steps";
               // 
               // panelStep
               // 
               this.panelStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
               this.panelStep.Location = new System.Drawing.Point(6, 148);
               this.panelStep.Name = "panelStep";
               this.panelStep.Size = new System.Drawing.Size(152, 24);
               this.panelStep.TabIndex = 64;
               // 
               // comboBoxSteps
               // 
               this.comboBoxSteps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
               this.comboBoxSteps.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxSteps.FormattingEnabled = true;
               this.comboBoxSteps.Location = new global::System.Drawing.Point(162, 150);
               this.comboBoxSteps.Name = "comboBoxSteps";
               this.comboBoxSteps.Size = new global::System.Drawing.Size(90, 21);
               this.comboBoxSteps.TabIndex = 62;
               this.comboBoxSteps.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxSteps_SelectedIndexChanged);
               // 
               // buttonDel
               // 
               this.buttonDel.Enabled = false;
               this.buttonDel.Location = new global::System.Drawing.Point(258, 71);
               this.buttonDel.Name = "buttonDel";
               this.buttonDel.Size = new global::System.Drawing.Size(44, 21);
               this.buttonDel.TabIndex = 0;
               this.buttonDel.Text = "Del";
               this.buttonDel.UseVisualStyleBackColor = true;
               this.buttonDel.Click += new global::System.EventHandler(this.buttonDeleteStep_Click);
               // 
               // buttonDown
               // 
               this.buttonDown.Enabled = false;
               this.buttonDown.Location = new global::System.Drawing.Point(258, 119);
               this.buttonDown.Name = "buttonDown";
               this.buttonDown.Size = new global::System.Drawing.Size(44, 21);
               this.buttonDown.TabIndex = 0;
               this.buttonDown.Text = "Down";
               this.buttonDown.UseVisualStyleBackColor = true;
               this.buttonDown.Click += new global::System.EventHandler(this.buttonDownStep_Click);
               // 
               // buttonUp
               // 
               this.buttonUp.Enabled = false;
               this.buttonUp.Location = new global::System.Drawing.Point(258, 19);
               this.buttonUp.Name = "buttonUp";
               this.buttonUp.Size = new global::System.Drawing.Size(44, 21);
               this.buttonUp.TabIndex = 0;
               this.buttonUp.Text = "Up";
               this.buttonUp.UseVisualStyleBackColor = true;
               this.buttonUp.Click += new global::System.EventHandler(this.buttonUpStep_Click);
               // 
               // buttonAdd
               // 
               this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
               this.buttonAdd.Location = new global::System.Drawing.Point(258, 150);
               this.buttonAdd.Name = "buttonAdd";
               this.buttonAdd.Size = new global::System.Drawing.Size(44, 21);
               this.buttonAdd.TabIndex = 0;
               this.buttonAdd.Text = "Add";
               this.buttonAdd.UseVisualStyleBackColor = true;
               this.buttonAdd.Click += new global::System.EventHandler(this.buttonAdd_Click);
               // 
               // groupBox2
               // 
               this.groupBox2.Controls.Add(this.comboBoxSharp);
               this.groupBox2.Controls.Add(this.comboBoxNumber6);
               this.groupBox2.Controls.Add(this.comboBoxStar);
               this.groupBox2.Controls.Add(this.label2);
               this.groupBox2.Controls.Add(this.comboBoxNumber5);
               this.groupBox2.Controls.Add(this.label8);
               this.groupBox2.Controls.Add(this.comboBoxNumber8);
               this.groupBox2.Controls.Add(this.label5);
               this.groupBox2.Controls.Add(this.comboBoxNumber4);
               this.groupBox2.Controls.Add(this.label3);
               this.groupBox2.Controls.Add(this.comboBoxNumber9);
               this.groupBox2.Controls.Add(this.label9);
               this.groupBox2.Controls.Add(this.comboBoxNumber2);
               this.groupBox2.Controls.Add(this.label10);
               this.groupBox2.Controls.Add(this.comboBoxNumber7);
               this.groupBox2.Controls.Add(this.label6);
               this.groupBox2.Controls.Add(this.comboBoxNumber3);
               this.groupBox2.Controls.Add(this.label4);
               this.groupBox2.Controls.Add(this.label11);
               this.groupBox2.Controls.Add(this.comboBoxNumber1);
               this.groupBox2.Controls.Add(this.label12);
               this.groupBox2.Controls.Add(this.comboBoxNumber0);
               this.groupBox2.Controls.Add(this.label7);
               this.groupBox2.Controls.Add(this.label13);
               this.groupBox2.Location = new global::System.Drawing.Point(323, 4);
               this.groupBox2.Name = "groupBox2";
               this.groupBox2.Size = new global::System.Drawing.Size(312, 282);
               this.groupBox2.TabIndex = 62;
               this.groupBox2.TabStop = false;
               this.groupBox2.Text = "Actions";
               // 
               // comboBoxSharp
               // 
               this.comboBoxSharp.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxSharp.FormattingEnabled = true;
               this.comboBoxSharp.Location = new global::System.Drawing.Point(30, 248);
               this.comboBoxSharp.Name = "comboBoxSharp";
               this.comboBoxSharp.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxSharp.TabIndex = 62;
               this.comboBoxSharp.Tag = "#";
               this.comboBoxSharp.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // comboBoxNumber6
               // 
               this.comboBoxNumber6.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber6.FormattingEnabled = true;
               this.comboBoxNumber6.Location = new global::System.Drawing.Point(30, 139);
               this.comboBoxNumber6.Name = "comboBoxNumber6";
               this.comboBoxNumber6.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber6.TabIndex = 62;
               this.comboBoxNumber6.Tag = "6";
               this.comboBoxNumber6.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // comboBoxStar
               // 
               this.comboBoxStar.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxStar.FormattingEnabled = true;
               this.comboBoxStar.Location = new global::System.Drawing.Point(30, 226);
               this.comboBoxStar.Name = "comboBoxStar";
               this.comboBoxStar.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxStar.TabIndex = 62;
               this.comboBoxStar.Tag = "*";
               this.comboBoxStar.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label2
               // 
               this.label2.AutoSize = true;
               this.label2.Location = new global::System.Drawing.Point(8, 18);
               this.label2.Name = "label2";
               this.label2.Size = new global::System.Drawing.Size(20, 13);
               this.label2.TabIndex = 1;
               this.label2.Text = "\'0\':";
               // 
               // comboBoxNumber5
               // 
               this.comboBoxNumber5.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber5.FormattingEnabled = true;
               this.comboBoxNumber5.Location = new global::System.Drawing.Point(30, 118);
               this.comboBoxNumber5.Name = "comboBoxNumber5";
               this.comboBoxNumber5.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber5.TabIndex = 62;
               this.comboBoxNumber5.Tag = "5";
               this.comboBoxNumber5.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label8
               // 
               this.label8.AutoSize = true;
               this.label8.Location = new global::System.Drawing.Point(8, 142);
               this.label8.Name = "label8";
               this.label8.Size = new global::System.Drawing.Size(20, 13);
               this.label8.TabIndex = 1;
               this.label8.Text = "\'6\':";
               // 
               // comboBoxNumber8
               // 
               this.comboBoxNumber8.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber8.FormattingEnabled = true;
               this.comboBoxNumber8.Location = new global::System.Drawing.Point(30, 182);
               this.comboBoxNumber8.Name = "comboBoxNumber8";
               this.comboBoxNumber8.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber8.TabIndex = 62;
               this.comboBoxNumber8.Tag = "8";
               this.comboBoxNumber8.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label5
               // 
               this.label5.AutoSize = true;
               this.label5.Location = new global::System.Drawing.Point(8, 80);
               this.label5.Name = "label5";
               this.label5.Size = new global::System.Drawing.Size(20, 13);
               this.label5.TabIndex = 1;
               this.label5.Text = "\'3\':";
               // 
               // comboBoxNumber4
               // 
               this.comboBoxNumber4.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber4.FormattingEnabled = true;
               this.comboBoxNumber4.Location = new global::System.Drawing.Point(30, 97);
               this.comboBoxNumber4.Name = "comboBoxNumber4";
               this.comboBoxNumber4.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber4.TabIndex = 62;
               this.comboBoxNumber4.Tag = "4";
               this.comboBoxNumber4.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label3
               // 
               this.label3.AutoSize = true;
               this.label3.Location = new global::System.Drawing.Point(8, 38);
               this.label3.Name = "label3";
               this.label3.Size = new global::System.Drawing.Size(20, 13);
               this.label3.TabIndex = 1;
               this.label3.Text = "\'1\':";
               // 
               // comboBoxNumber9
               // 
               this.comboBoxNumber9.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber9.FormattingEnabled = true;
               this.comboBoxNumber9.Location = new global::System.Drawing.Point(30, 205);
               this.comboBoxNumber9.Name = "comboBoxNumber9";
               this.comboBoxNumber9.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber9.TabIndex = 62;
               this.comboBoxNumber9.Tag = "9";
               this.comboBoxNumber9.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label9
               // 
               this.label9.AutoSize = true;
               this.label9.Location = new global::System.Drawing.Point(8, 208);
               this.label9.Name = "label9";
               this.label9.Size = new global::System.Drawing.Size(20, 13);
               this.label9.TabIndex = 1;
               this.label9.Text = "\'9\':";
               // 
               // comboBoxNumber2
               // 
               this.comboBoxNumber2.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber2.FormattingEnabled = true;
               this.comboBoxNumber2.Location = new global::System.Drawing.Point(30, 56);
               this.comboBoxNumber2.Name = "comboBoxNumber2";
               this.comboBoxNumber2.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber2.TabIndex = 62;
               this.comboBoxNumber2.Tag = "2";
               this.comboBoxNumber2.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label10
               // 
               this.label10.AutoSize = true;
               this.label10.Location = new global::System.Drawing.Point(8, 163);
               this.label10.Name = "label10";
               this.label10.Size = new global::System.Drawing.Size(20, 13);
               this.label10.TabIndex = 1;
               this.label10.Text = "\'7\':";
               // 
               // comboBoxNumber7
               // 
               this.comboBoxNumber7.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber7.FormattingEnabled = true;
               this.comboBoxNumber7.Location = new global::System.Drawing.Point(30, 160);
               this.comboBoxNumber7.Name = "comboBoxNumber7";
               this.comboBoxNumber7.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber7.TabIndex = 62;
               this.comboBoxNumber7.Tag = "7";
               this.comboBoxNumber7.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label6
               // 
               this.label6.AutoSize = true;
               this.label6.Location = new global::System.Drawing.Point(8, 100);
               this.label6.Name = "label6";
               this.label6.Size = new global::System.Drawing.Size(20, 13);
               this.label6.TabIndex = 1;
               this.label6.Text = "\'4\':";
               // 
               // comboBoxNumber3
               // 
               this.comboBoxNumber3.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber3.FormattingEnabled = true;
               this.comboBoxNumber3.Location = new global::System.Drawing.Point(30, 77);
               this.comboBoxNumber3.Name = "comboBoxNumber3";
               this.comboBoxNumber3.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber3.TabIndex = 62;
               this.comboBoxNumber3.Tag = "3";
               this.comboBoxNumber3.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label4
               // 
               this.label4.AutoSize = true;
               this.label4.Location = new global::System.Drawing.Point(8, 59);
               this.label4.Name = "label4";
               this.label4.Size = new global::System.Drawing.Size(20, 13);
               this.label4.TabIndex = 1;
               this.label4.Text = "\'2\':";
               // 
               // label11
               // 
               this.label11.AutoSize = true;
               this.label11.Location = new global::System.Drawing.Point(8, 229);
               this.label11.Name = "label11";
               this.label11.Size = new global::System.Drawing.Size(18, 13);
               this.label11.TabIndex = 1;
               this.label11.Text = "\'*\':";
               // 
               // comboBoxNumber1
               // 
               this.comboBoxNumber1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber1.FormattingEnabled = true;
               this.comboBoxNumber1.Location = new global::System.Drawing.Point(30, 35);
               this.comboBoxNumber1.Name = "comboBoxNumber1";
               this.comboBoxNumber1.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber1.TabIndex = 62;
               this.comboBoxNumber1.Tag = "1";
               this.comboBoxNumber1.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label12
               // 
               this.label12.AutoSize = true;
               this.label12.Location = new global::System.Drawing.Point(8, 185);
               this.label12.Name = "label12";
               this.label12.Size = new global::System.Drawing.Size(20, 13);
               this.label12.TabIndex = 1;
               this.label12.Text = "\'8\':";
               // 
               // comboBoxNumber0
               // 
               this.comboBoxNumber0.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.comboBoxNumber0.FormattingEnabled = true;
               this.comboBoxNumber0.Location = new global::System.Drawing.Point(30, 15);
               this.comboBoxNumber0.Name = "comboBoxNumber0";
               this.comboBoxNumber0.Size = new global::System.Drawing.Size(271, 21);
               this.comboBoxNumber0.TabIndex = 62;
               this.comboBoxNumber0.Tag = "0";
               this.comboBoxNumber0.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxNumbers_SelectedIndexChanged);
               // 
               // label7
               // 
               this.label7.AutoSize = true;
               this.label7.Location = new global::System.Drawing.Point(8, 121);
               this.label7.Name = "label7";
               this.label7.Size = new global::System.Drawing.Size(20, 13);
               this.label7.TabIndex = 1;
               this.label7.Text = "\'5\':";
               // 
               // label13
               // 
               this.label13.AutoSize = true;
               this.label13.Location = new global::System.Drawing.Point(8, 251);
               this.label13.Name = "label13";
               this.label13.Size = new global::System.Drawing.Size(21, 13);
               this.label13.TabIndex = 1;
               this.label13.Text = "\'#\':";
               // 
               // groupBox3
               // 
               this.groupBox3.Controls.Add(this.radioButtonDefaultMenu);
               this.groupBox3.Controls.Add(this.label1);
               this.groupBox3.Controls.Add(this.checkBoxRepeat);
               this.groupBox3.Controls.Add(this.textBoxRepeatTime);
               this.groupBox3.Location = new global::System.Drawing.Point(5, 219);
               this.groupBox3.Name = "groupBox3";
               this.groupBox3.Size = new global::System.Drawing.Size(312, 67);
               this.groupBox3.TabIndex = 62;
               this.groupBox3.TabStop = false;
               this.groupBox3.Text = "Options";
               // 
               // radioButtonDefaultMenu
               // 
               this.radioButtonDefaultMenu.AutoSize = true;
               this.radioButtonDefaultMenu.Location = new System.Drawing.Point(6, 44);
               this.radioButtonDefaultMenu.Name = "radioButtonDefaultMenu";
               this.radioButtonDefaultMenu.Size = new System.Drawing.Size(88, 17);
               this.radioButtonDefaultMenu.TabIndex = 64;
               this.radioButtonDefaultMenu.TabStop = true;
               this.radioButtonDefaultMenu.Text = "Default menu";
               this.radioButtonDefaultMenu.UseVisualStyleBackColor = true;
               // 
               // button2
               // 
               this.button2.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
               this.button2.Location = new global::System.Drawing.Point(334, 293);
               this.button2.Name = "button2";
               this.button2.Size = new global::System.Drawing.Size(75, 23);
               this.button2.TabIndex = 0;
               this.button2.Text = "Cancel";
               this.button2.UseVisualStyleBackColor = true;
               // 
               // VoiceMenuEditorForm
               // 
               this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
               this.ClientSize = new global::System.Drawing.Size(643, 327);
               this.Controls.Add(this.groupBox3);
               this.Controls.Add(this.groupBox2);
               this.Controls.Add(this.groupBox1);
               this.Controls.Add(this.textBoxMenuName);
               this.Controls.Add(this.labelMenuName);
               this.Controls.Add(this.button2);
               this.Controls.Add(this.buttonOK);
               this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
               this.MaximizeBox = false;
               this.MinimizeBox = false;
               this.Name = "VoiceMenuEditorForm";
               this.ShowIcon = false;
               this.ShowInTaskbar = false;
               this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
               this.Text = "Voice menu editor";
               this.groupBox1.ResumeLayout(false);
               this.groupBox2.ResumeLayout(false);
               this.groupBox2.PerformLayout();
               this.groupBox3.ResumeLayout(false);
               this.groupBox3.PerformLayout();
               this.ResumeLayout(false);
               this.PerformLayout();

          }

          #endregion

          private System.Windows.Forms.Button buttonOK;
          private System.Windows.Forms.Label labelMenuName;
          private System.Windows.Forms.TextBox textBoxMenuName;
          private System.Windows.Forms.Label label1;
          private System.Windows.Forms.TextBox textBoxRepeatTime;
          private System.Windows.Forms.CheckBox checkBoxRepeat;
          private System.Windows.Forms.ListBox listBoxSteps;
          private System.Windows.Forms.GroupBox groupBox1;
          private System.Windows.Forms.ComboBox comboBoxSteps;
          private System.Windows.Forms.Button buttonAdd;
          private System.Windows.Forms.GroupBox groupBox2;
          private System.Windows.Forms.ComboBox comboBoxSharp;
          private System.Windows.Forms.ComboBox comboBoxNumber6;
          private System.Windows.Forms.ComboBox comboBoxStar;
          private System.Windows.Forms.Label label2;
          private System.Windows.Forms.ComboBox comboBoxNumber5;
          private System.Windows.Forms.Label label8;
          private System.Windows.Forms.ComboBox comboBoxNumber8;
          private System.Windows.Forms.Label label5;
          private System.Windows.Forms.ComboBox comboBoxNumber4;
          private System.Windows.Forms.Label label3;
          private System.Windows.Forms.ComboBox comboBoxNumber9;
          private System.Windows.Forms.Label label9;
          private System.Windows.Forms.ComboBox comboBoxNumber2;
          private System.Windows.Forms.Label label10;
          private System.Windows.Forms.ComboBox comboBoxNumber7;
          private System.Windows.Forms.Label label6;
          private System.Windows.Forms.ComboBox comboBoxNumber3;
          private System.Windows.Forms.Label label4;
          private System.Windows.Forms.Label label11;
          private System.Windows.Forms.ComboBox comboBoxNumber1;
          private System.Windows.Forms.Label label12;
          private System.Windows.Forms.ComboBox comboBoxNumber0;
          private System.Windows.Forms.Label label7;
          private System.Windows.Forms.Label label13;
          private System.Windows.Forms.GroupBox groupBox3;
          private System.Windows.Forms.Button button2;
          private System.Windows.Forms.Button buttonDel;
          private System.Windows.Forms.Button buttonDown;
          private System.Windows.Forms.Button buttonUp;
          private System.Windows.Forms.ToolTip toolTip1;
          private System.Windows.Forms.Panel panelStep;
          private System.Windows.Forms.RadioButton radioButtonDefaultMenu;

          /// <summary>
          /// Объект для хранения голосового меню.
          /// </summary>
          private VoiceMenu m_Menu;
          /// <summary>
          /// Объект для хранения всех голосовых меню.
          /// </summary>
          private MenuContainer m_MenuContainer;
          /// <summary>
          /// Массив выпадающих списков, привязанных к кнопкам голосового меню.
          /// </summary>
          private System.Windows.Forms.ComboBox[] m_ComboBoxes;
          /// <summary>
          /// Объект, используемый для трансляции объектов BaseAction и BaseStep в Item'ы формы.
          /// </summary>
          private Translator m_Translator;
          /// <summary>
          /// Объект, используемый для определения - редактирование или создание
          /// </summary>
          private readonly bool m_EditMode;
     }
}
