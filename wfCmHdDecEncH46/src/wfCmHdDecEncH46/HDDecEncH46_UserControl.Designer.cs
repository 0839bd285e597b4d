namespace wfCmHdDecEncH46
{
    public partial class HDDecEncH46_UserControl : System.Windows.Forms.UserControl
    {
        private const byte DESCRIBE_AC3_TAG = 106;
        private const byte DESCRIBE_EAC3_TAG = 122;
        private const byte DESCRIBE_DRA_TAG = 160;

        private System.Windows.Forms.CheckBox checkBox_encEnabled1;
        private System.Windows.Forms.Label label_bitrate1;
        private System.Windows.Forms.NumericUpDown numericUpDown_bitrate1;
        private System.Windows.Forms.GroupBox groupBox_enc1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel1;
        private System.Windows.Forms.Label label_videopixel1;
        private System.Windows.Forms.Label label_gop1;
        private System.Windows.Forms.GroupBox groupBox_video1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_sample1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_encmode1;
        private System.Windows.Forms.Label label_audioRate1;
        private System.Windows.Forms.Label label_sample1;
        private System.Windows.Forms.Label label_encmode1;
        private System.Windows.Forms.GroupBox groupBox_audio1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_gop1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_CBR1;
        private System.Windows.Forms.Label label_CBR1;
        private System.Windows.Forms.Label lable_sysbitrate1;
        private System.Windows.Forms.NumericUpDown numericUpDown_sysbitrate1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_EncLevel1;
        private System.Windows.Forms.Label label_EncLevel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.GroupBox groupBox_dec1;
        private System.Windows.Forms.NumericUpDown numericUpDown_volume1;
        private DevComponents.DotNetBar.LabelX labelX_vpid_1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_pixel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_track1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audSf1;
        private System.Windows.Forms.Label label_pixel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_name_1;
        private System.Windows.Forms.Label label_track1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_video_source_1;
        private System.Windows.Forms.Label lable_audSf1;
        private DevComponents.DotNetBar.LabelX labelX_apid_1;
        private System.Windows.Forms.Label label_name_1;
        private System.Windows.Forms.Label label_volume1;
        private System.Windows.Forms.Label label_vpid_1;
        private System.Windows.Forms.Label label_apid_1;
        private System.Windows.Forms.Label label_video_source_1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox_dec2;
        private System.Windows.Forms.NumericUpDown numericUpDown_volume2;
        private DevComponents.DotNetBar.LabelX labelX_vpid_2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_pixel2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_track2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audSf2;
        private System.Windows.Forms.Label label_pixel2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_name_2;
        private System.Windows.Forms.Label label_track2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_video_source_2;
        private System.Windows.Forms.Label lable_audSf2;
        private DevComponents.DotNetBar.LabelX labelX_apid_2;
        private System.Windows.Forms.Label label_name_2;
        private System.Windows.Forms.Label label_volume2;
        private System.Windows.Forms.Label label_vpid_2;
        private System.Windows.Forms.Label label_apid_2;
        private System.Windows.Forms.Label label_video_source_2;
        private System.Windows.Forms.GroupBox groupBox_enc2;
        private System.Windows.Forms.GroupBox groupBox_video2;
        private System.Windows.Forms.CheckBox checkBox_encEnabled2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_CBR2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_EncLevel2;
        private System.Windows.Forms.Label label_EncLevel2;
        private System.Windows.Forms.Label label_videopixel2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_gop2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel2;
        private System.Windows.Forms.Label label_CBR2;
        private System.Windows.Forms.Label label_gop2;
        private System.Windows.Forms.Label lable_sysbitrate2;
        private System.Windows.Forms.Label label_bitrate2;
        private System.Windows.Forms.NumericUpDown numericUpDown_sysbitrate2;
        private System.Windows.Forms.NumericUpDown numericUpDown_bitrate2;
        private System.Windows.Forms.GroupBox groupBox_audio2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_encmode2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate2;
        private System.Windows.Forms.Label label_encmode2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_sample2;
        private System.Windows.Forms.Label label_sample2;
        private System.Windows.Forms.Label label_audioRate2;
        private System.Windows.Forms.GroupBox groupBox_dec3;
        private System.Windows.Forms.NumericUpDown numericUpDown_volume3;
        private DevComponents.DotNetBar.LabelX labelX_vpid_3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_pixel3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_track3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audSf3;
        private System.Windows.Forms.Label label_pixel3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_name_3;
        private System.Windows.Forms.Label label_track3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox_video_source_3;
        private System.Windows.Forms.Label lable_audSf3;
        private DevComponents.DotNetBar.LabelX labelX_apid_3;
        private System.Windows.Forms.Label label_name_3;
        private System.Windows.Forms.Label label_volume3;
        private System.Windows.Forms.Label label_vpid_3;
        private System.Windows.Forms.Label label_apid_3;
        private System.Windows.Forms.Label label_video_source_3;
        private System.Windows.Forms.GroupBox groupBox_enc3;
        private System.Windows.Forms.GroupBox groupBox_video3;
        private System.Windows.Forms.CheckBox checkBox_encEnabled3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_CBR3;
        private System.Windows.Forms.Label label_videopixel3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel3;
        private System.Windows.Forms.Label label_CBR3;
        private System.Windows.Forms.Label lable_sysbitrate3;
        private System.Windows.Forms.Label label_bitrate3;
        private System.Windows.Forms.NumericUpDown numericUpDown_sysbitrate3;
        private System.Windows.Forms.NumericUpDown numericUpDown_bitrate3;
        private System.Windows.Forms.GroupBox groupBox_audio3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_encmode3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate3;
        private System.Windows.Forms.Label label_encmode3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_sample3;
        private System.Windows.Forms.Label label_sample3;
        private System.Windows.Forms.Label label_audioRate3;
        private System.Windows.Forms.CheckBox checkBox_pcrvpid1;
        private System.Windows.Forms.Label label_h2641;
        private System.Windows.Forms.Label label_mode1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_h2641;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_mode1;
        private System.Windows.Forms.Label label_gopsize1;
        private System.Windows.Forms.NumericUpDown numericUpDown_gopsize1;
        private System.Windows.Forms.CheckBox checkBox_pcrvpid2;
        private System.Windows.Forms.Label label_h2642;
        private System.Windows.Forms.Label label_mode2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_h2642;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_mode2;
        private System.Windows.Forms.Label label_gopsize2;
        private System.Windows.Forms.NumericUpDown numericUpDown_gopsize2;
        private System.Windows.Forms.CheckBox checkBox_pcrvpid3;
        private System.Windows.Forms.Label label_mode3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_mode3;
        private System.Windows.Forms.Label label_h2643;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_h2643;
        private System.Windows.Forms.Label label_gopsize3;
        private System.Windows.Forms.NumericUpDown numericUpDown_gopsize3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_EncLevel3;
        private System.Windows.Forms.Label label_EncLevel3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_gop3;
        private System.Windows.Forms.Label label_gop3;

        private byte[] DecEncH46_ts_rxbuf;
        private byte[] DecEncH46_ts_rxbuf1;
        private byte[] DecEncH46_ts_rxbuf2;
        private string tsName;
        private string tsName1;
        private string tsName2;
        private string _ipAddress;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
