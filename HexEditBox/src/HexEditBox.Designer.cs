using System;
using System.Drawing;
using System.Windows.Forms;

namespace HexEditBox
{
    /// <summary>
    /// 16进制Box控件
    /// </summary>
    partial class HexEditBox
    {
        /// <summary> 
        /// 设计器必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxEdit = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxEdit
            // 
            this.textBoxEdit.BackColor = System.Drawing.Color.White;
            this.textBoxEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEdit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxEdit.Location = new System.Drawing.Point(0, 0);
            this.textBoxEdit.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxEdit.Name = "textBoxEdit";
            this.textBoxEdit.Size = new System.Drawing.Size(20, 14);
            this.textBoxEdit.TabIndex = 0;
            this.textBoxEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxEdit_MouseClick);
            this.textBoxEdit.TextChanged += new System.EventHandler(this.textBoxEdit_TextChanged);
            this.textBoxEdit.Enter += new System.EventHandler(this.textBoxEdit_Enter);
            this.textBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxEdit_KeyDown);
            this.textBoxEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEdit_KeyPress);
            this.textBoxEdit.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxEdit_MouseDoubleClick);
            this.textBoxEdit.MouseLeave += new System.EventHandler(this.textBoxEdit_MouseLeave);
            // 
            // HexEditBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.textBoxEdit);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "HexEditBox";
            this.Size = new System.Drawing.Size(20, 14);
            this.FontChanged += new System.EventHandler(this.HexEditBoxControl_FontChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// TextBoxEdit
        /// </summary>
        private TextBox textBoxEdit;
    }
}
