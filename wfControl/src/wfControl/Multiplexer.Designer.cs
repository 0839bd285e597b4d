using MyControl;

namespace wfControl
{
    partial class Multiplexer
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TreeView tvInput;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripInput;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput7;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput8;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput9;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput10;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput11;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput12;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput13;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput14;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput15;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToOutput16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ChinImportTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChinExPortTSToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelToOutput;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonToOutput1;
        private System.Windows.Forms.Button buttonToOutput16;
        private System.Windows.Forms.Button buttonToOutput2;
        private System.Windows.Forms.Button buttonToOutput15;
        private System.Windows.Forms.Button buttonToOutput3;
        private System.Windows.Forms.Button buttonToOutput14;
        private System.Windows.Forms.Button buttonToOutput4;
        private System.Windows.Forms.Button buttonToOutput13;
        private System.Windows.Forms.Button buttonToOutput5;
        private System.Windows.Forms.Button buttonToInput;
        private System.Windows.Forms.Button buttonToOutput6;
        private System.Windows.Forms.Button buttonToOutput12;
        private System.Windows.Forms.Button buttonToOutput7;
        private System.Windows.Forms.Button buttonToOutput11;
        private System.Windows.Forms.Button buttonToOutput8;
        private System.Windows.Forms.Button buttonToOutput10;
        private System.Windows.Forms.Button buttonToOutput9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonAllInToOut1;
        private System.Windows.Forms.Button buttonClearOutport;
        private System.Windows.Forms.TreeView tvOutput;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOutput;
        private System.Windows.Forms.ToolStripMenuItem choutImportTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem choutExportTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editNITToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editSDTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editBATToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem greatProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDescriptorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addStreamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addECMToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearChannelToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainerParam;
        private System.Windows.Forms.CheckBox checkBoxBAT;
        private System.Windows.Forms.Label label_VER;
        private System.Windows.Forms.Button buttonUP;
        private System.Windows.Forms.Label labelCATVer;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Label labelPATVer;
        private System.Windows.Forms.CheckBox checkBoxCAT;
        private decimal_TextBox numericUpDownCATVer;
        private System.Windows.Forms.Label labelTsID;
        private decimal_TextBox numericUpDownPATVer;
        private System.Windows.Forms.Label labelNetworkID;
        private decimal_TextBox numericUpDownTsID;
        private System.Windows.Forms.Label labelOutBitRate;
        private decimal_TextBox numericUpDownNetworkID;
        private System.Windows.Forms.CheckBox checkBoxTDT;
        private decimal_TextBox numericUpDownOutBitRate;
        private System.Windows.Forms.CheckBox checkBoxNIT;
        private System.Windows.Forms.CheckBox checkBoxSDT;
        private System.Windows.Forms.GroupBox groupBoxStreamPID;
        private System.Windows.Forms.Label lblStreamPID;
        private decimal_TextBox numericUpDownStreamPID;
        private System.Windows.Forms.GroupBox grpProgramConfigure;
        private decimal_TextBox numericUpDownPMTVer;
        private System.Windows.Forms.Label lblPMTVer;
        private decimal_TextBox numericUpDownPcrPID;
        private decimal_TextBox numericUpDownPmtPID;
        private decimal_TextBox numericUpDownServiceID;
        private System.Windows.Forms.Label lblProgramName;
        private System.Windows.Forms.Label lblProvider;
        private System.Windows.Forms.TextBox txtBoxProgramName;
        private System.Windows.Forms.TextBox txtBoxProvider;
        private System.Windows.Forms.Label lblServiceID;
        private System.Windows.Forms.Label lblPcrPID;
        private System.Windows.Forms.Label lblPmtPID;
        private System.Windows.Forms.GroupBox grpAddPID;
        private decimal_TextBox numericUpDownOutPidOfAddPID;
        private decimal_TextBox numericUpDownInPidOfAddPID;
        private decimal_TextBox numericUpDownChoutOfAddPid;
        private decimal_TextBox numericUpDownChinOfAddPid;
        private System.Windows.Forms.Button buttonAddPID;
        private System.Windows.Forms.Label labelOutPidOfAddPID;
        private System.Windows.Forms.Label labelChoutOfAddPid;
        private System.Windows.Forms.Label labelInPidOfAddPID;
        private System.Windows.Forms.Label labelChinOfAddPid;
        private wfControl.MUX.ClsMUX mux;
        private wfControl.SCRAMBLER.ClsScrambler scrmPtr;
        private Scrambler scrmEditorPtr;
        private string MyIniFile;
    }
}
