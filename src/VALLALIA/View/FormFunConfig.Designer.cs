namespace VALLALIA.View
{
   using System.Windows.Forms;

   partial class FormFunConfig
   {
      private System.ComponentModel.IContainer components = null;
      private GroupBox groupBox1;
      private ComboBox cbB_B_Band;
      private TextBox tB_B_CurFreq;

      private void InitializeComponent()
      {
         this.groupBox1 = new GroupBox();
         this.cbB_B_Band = new ComboBox();
         this.tB_B_CurFreq = new TextBox();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         //
         // groupBox1
         //
         this.groupBox1.Controls.Add(this.cbB_B_Band);
         this.groupBox1.Controls.Add(this.tB_B_CurFreq);
         this.groupBox1.Location = new System.Drawing.Point(12, 12);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(260, 80);
         this.groupBox1.Text = "B";
         //
         // cbB_B_Band
         //
         this.cbB_B_Band.DropDownStyle = ComboBoxStyle.DropDownList;
         this.cbB_B_Band.Items.AddRange(new object[] { "136-174/200-260MHz", "400-520MHz" });
         this.cbB_B_Band.Location = new System.Drawing.Point(10, 20);
         this.cbB_B_Band.Name = "cbB_B_Band";
         this.cbB_B_Band.Size = new System.Drawing.Size(140, 21);
         //
         // tB_B_CurFreq
         //
         this.tB_B_CurFreq.Location = new System.Drawing.Point(10, 50);
         this.tB_B_CurFreq.MaxLength = 9;
         this.tB_B_CurFreq.Name = "tB_B_CurFreq";
         this.tB_B_CurFreq.Size = new System.Drawing.Size(140, 20);
         this.tB_B_CurFreq.TextChanged += new System.EventHandler(this.tB_B_CurFreq_TextChanged);
         this.tB_B_CurFreq.Leave += new System.EventHandler(this.tB_B_CurFreq_Leave);
         //
         // FormFunConfig
         //
         this.ClientSize = new System.Drawing.Size(284, 104);
         this.Controls.Add(this.groupBox1);
         this.KeyPreview = true;
         this.Name = "FormFunConfig";
         this.Text = "Function Config";
         this.KeyPress += new KeyPressEventHandler(this.FormFunConfig_KeyPress);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
