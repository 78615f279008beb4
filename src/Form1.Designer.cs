namespace getCover
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_select = new System.Windows.Forms.Button();
            this.txb_dir = new System.Windows.Forms.TextBox();
            this.btn_start = new System.Windows.Forms.Button();
            this.listbox_file_list = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.processBar = new System.Windows.Forms.ToolStripProgressBar();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picbox_thumb = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_thumb)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_select
            // 
            this.btn_select.Location = new System.Drawing.Point(389, 20);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(75, 23);
            this.btn_select.TabIndex = 0;
            this.btn_select.Text = "浏览";
            this.btn_select.UseVisualStyleBackColor = true;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // txb_dir
            // 
            this.txb_dir.Location = new System.Drawing.Point(11, 22);
            this.txb_dir.Name = "txb_dir";
            this.txb_dir.Size = new System.Drawing.Size(372, 21);
            this.txb_dir.TabIndex = 1;
            // 
            // btn_start
            // 
            this.btn_start.Enabled = false;
            this.btn_start.Location = new System.Drawing.Point(17, 271);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(94, 38);
            this.btn_start.TabIndex = 3;
            this.btn_start.Text = "立即下载封面";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // listbox_file_list
            // 
            this.listbox_file_list.FormattingEnabled = true;
            this.listbox_file_list.ItemHeight = 12;
            this.listbox_file_list.Location = new System.Drawing.Point(9, 58);
            this.listbox_file_list.Name = "listbox_file_list";
            this.listbox_file_list.Size = new System.Drawing.Size(455, 184);
            this.listbox_file_list.TabIndex = 4;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.processBar,
            this.status});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 316);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(504, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // processBar
            // 
            this.processBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.processBar.Name = "processBar";
            this.processBar.Size = new System.Drawing.Size(200, 16);
            this.processBar.Visible = false;
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(0, 17);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_select);
            this.groupBox1.Controls.Add(this.txb_dir);
            this.groupBox1.Controls.Add(this.listbox_file_list);
            this.groupBox1.Location = new System.Drawing.Point(17, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(475, 255);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择MP3文件所在目录：";
            // 
            // picbox_thumb
            // 
            this.picbox_thumb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picbox_thumb.Image = global::getCover.Properties.Resources._1264904969_com_apple_MobileStore;
            this.picbox_thumb.Location = new System.Drawing.Point(452, 271);
            this.picbox_thumb.Name = "picbox_thumb";
            this.picbox_thumb.Size = new System.Drawing.Size(40, 40);
            this.picbox_thumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picbox_thumb.TabIndex = 8;
            this.picbox_thumb.TabStop = false;
            this.picbox_thumb.Click += new System.EventHandler(this.picbox_thumb_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(117, 271);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 38);
            this.button1.TabIndex = 7;
            this.button1.Text = "作者博客";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 338);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.picbox_thumb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btn_start);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "MP3";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_thumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_select;
        private System.Windows.Forms.TextBox txb_dir;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.ListBox listbox_file_list;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripProgressBar processBar;
        private System.Windows.Forms.PictureBox picbox_thumb;
        private System.Windows.Forms.Button button1;
    }
}
