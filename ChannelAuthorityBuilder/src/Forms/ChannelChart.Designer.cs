namespace ChannelAuthorityBuilder
{
    partial class ChannelChart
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
            this.SuspendLayout();
            // 
            // ChannelChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "ChannelChart";
            this.ResizeRedraw = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Channel Chart";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChannelChart_Paint);
            this.ResumeLayout(false);
        }
    }
}
