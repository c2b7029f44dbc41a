namespace MlSampleWindowCS_IVR
{
     partial class SIPPhoneForm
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
               this.groupBoxMenus = new global::System.Windows.Forms.GroupBox();
               this.listBoxMenus = new global::System.Windows.Forms.ListBox();
               this.buttonAdd = new global::System.Windows.Forms.Button();
               this.buttonEdit = new global::System.Windows.Forms.Button();
               this.buttonRemove = new global::System.Windows.Forms.Button();
               this.labelNumber = new global::System.Windows.Forms.Label();
               this.textBoxNumber = new global::System.Windows.Forms.TextBox();
               this.buttonCall = new global::System.Windows.Forms.Button();
               this.groupBoxMenus.SuspendLayout();
               this.SuspendLayout();
               // 
               // groupBoxMenus
               // 
               this.groupBoxMenus.Controls.Add(this.listBoxMenus);
               this.groupBoxMenus.Controls.Add(this.buttonAdd);
               this.groupBoxMenus.Controls.Add(this.buttonEdit);
               this.groupBoxMenus.Controls.Add(this.buttonRemove);
               this.groupBoxMenus.Location = new global::System.Drawing.Point(5, 5);
               this.groupBoxMenus.Name = "groupBoxMenus";
               this.groupBoxMenus.Size = new global::System.Drawing.Size(312, 200);
               this.groupBoxMenus.TabIndex = 0;
               this.groupBoxMenus.TabStop = false;
               this.groupBoxMenus.Text = "Voice menus";
               // 
               // listBoxMenus
               // 
               this.listBoxMenus.FormattingEnabled = true;
               this.listBoxMenus.Location = new global::System.Drawing.Point(6, 19);
               this.listBoxMenus.Name = "listBoxMenus";
               this.listBoxMenus.Size = new global::System.Drawing.Size(220, 173);
               this.listBoxMenus.TabIndex = 0;
               // 
               // buttonAdd
               // 
               this.buttonAdd.Location = new global::System.Drawing.Point(232, 19);
               this.buttonAdd.Name = "buttonAdd";
               this.buttonAdd.Size = new global::System.Drawing.Size(70, 23);
               this.buttonAdd.TabIndex = 1;
               this.buttonAdd.Text = "Add";
               this.buttonAdd.UseVisualStyleBackColor = true;
               this.buttonAdd.Click += new global::System.EventHandler(this.buttonAdd_Click);
               // 
               // buttonEdit
               // 
               this.buttonEdit.Location = new global::System.Drawing.Point(232, 48);
               this.buttonEdit.Name = "buttonEdit";
               this.buttonEdit.Size = new global::System.Drawing.Size(70, 23);
               this.buttonEdit.TabIndex = 2;
               this.buttonEdit.Text = "Edit";
               this.buttonEdit.UseVisualStyleBackColor = true;
               this.buttonEdit.Click += new global::System.EventHandler(this.buttonEdit_Click);
               // 
               // buttonRemove
               // 
               this.buttonRemove.Location = new global::System.Drawing.Point(232, 77);
               this.buttonRemove.Name = "buttonRemove";
               this.buttonRemove.Size = new global::System.Drawing.Size(70, 23);
               this.buttonRemove.TabIndex = 3;
               this.buttonRemove.Text = "Remove";
               this.buttonRemove.UseVisualStyleBackColor = true;
               this.buttonRemove.Click += new global::System.EventHandler(this.buttonRemove_Click);
               // 
               // labelNumber
               // 
               this.labelNumber.AutoSize = true;
               this.labelNumber.Location = new global::System.Drawing.Point(12, 216);
               this.labelNumber.Name = "labelNumber";
               this.labelNumber.Size = new global::System.Drawing.Size(47, 13);
               this.labelNumber.TabIndex = 1;
               this.labelNumber.Text = "Number:";
               // 
               // textBoxNumber
               // 
               this.textBoxNumber.Location = new global::System.Drawing.Point(65, 213);
               this.textBoxNumber.Name = "textBoxNumber";
               this.textBoxNumber.Size = new global::System.Drawing.Size(166, 20);
               this.textBoxNumber.TabIndex = 2;
               // 
               // buttonCall
               // 
               this.buttonCall.Location = new global::System.Drawing.Point(237, 211);
               this.buttonCall.Name = "buttonCall";
               this.buttonCall.Size = new global::System.Drawing.Size(70, 23);
               this.buttonCall.TabIndex = 3;
               this.buttonCall.Text = "Call";
               this.buttonCall.UseVisualStyleBackColor = true;
               this.buttonCall.Click += new global::System.EventHandler(this.buttonCall_Click);
               // 
               // SIPPhoneForm
               // 
               this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
               this.ClientSize = new global::System.Drawing.Size(322, 242);
               this.Controls.Add(this.groupBoxMenus);
               this.Controls.Add(this.labelNumber);
               this.Controls.Add(this.textBoxNumber);
               this.Controls.Add(this.buttonCall);
               this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
               this.MaximizeBox = false;
               this.Name = "SIPPhoneForm";
               this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
               this.Text = "IVR";
               this.Load += new global::System.EventHandler(this.SIPPhoneForm_Load);
               this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.SIPPhoneForm_FormClosing);
               this.groupBoxMenus.ResumeLayout(false);
               this.ResumeLayout(false);
               this.PerformLayout();

          }

          #endregion

          private System.Windows.Forms.GroupBox groupBoxMenus;
          private System.Windows.Forms.ListBox listBoxMenus;
          private System.Windows.Forms.Button buttonAdd;
          private System.Windows.Forms.Button buttonEdit;
          private System.Windows.Forms.Button buttonRemove;
          private System.Windows.Forms.Label labelNumber;
          private System.Windows.Forms.TextBox textBoxNumber;
          private System.Windows.Forms.Button buttonCall;

          /// <summary>
          /// All voice menus, kept in VoiceMenus.ivr.
          /// </summary>
          private MenuContainer m_MenuContainer = new MenuContainer();
          /// <summary>
          /// Container identifiers of the menus in listBoxMenus, by index.
          /// </summary>
          private System.Collections.Generic.List<int> m_MenuIDs = new System.Collections.Generic.List<int>();
          /// <summary>
          /// The phone that answers and places the calls.
          /// </summary>
          private SipPhoneLib.SipPhone m_Phone;
          /// <summary>
          /// The calls in progress, by line.
          /// </summary>
          private System.Collections.Generic.Dictionary<int, LineInfo> m_Lines = new System.Collections.Generic.Dictionary<int, LineInfo>();
          /// <summary>
          /// Calls ended since the start, written to callsLog.csv on closing.
          /// </summary>
          private CallStatusWriter m_CallStatusWriter = new CallStatusWriter();
     }
}
