#region Using directives
using System;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using System.Reflection;

using DVBNM808;
using DVBNM808.DNZ4AS;
using lanteVel.lanteVelEvent;
#endregion

namespace lanteVel {
	/// <summary>
	/// The DNZ-4AS panel. It lists the programs of the device's V2 replies, edits one in
	/// ProgramSetDlg and hands every V2 command frame to its host through SendMsg; the host
	/// sends it to m_IpAddress.
	/// </summary>
	public class lanteVelControl : System.Windows.Forms.UserControl {
		// Parameter of the program info reply that holds the program list.
		private const ushort ProgramListParam = 0x0304;

		public event EventHandler<SendMsgEventArgs> SendMsg;

		public string m_IpAddress { get; set; }

		public byte[] RecvMsgBuf {
			set
			{
				Dnz4as.MsgTypeV2_t msgType = default(Dnz4as.MsgTypeV2_t);
				if( Dnz4as.ParseProtocolV2(value, ref msgType) != DeviceTypeV2_t.DNZ4AS )
					return;

				// Requests go to the channel of the last reply.
				channel = value[2];
				switch( msgType )
				{
					case Dnz4as.MsgTypeV2_t.QueryDevResponse:
					case Dnz4as.MsgTypeV2_t.ReponseSearchProgram:
						Send(Dnz4as.MsgTypeV2_t.RequestProgramInfo, null);
						break;
					case Dnz4as.MsgTypeV2_t.ReponseProgramInfo:
						ShowPrograms(value);
						break;
				}
			}
		}

		private ResourceManager r = new ResourceManager("lanteVel.Resource", Assembly.GetExecutingAssembly());
		private byte channel;
		private ListView lvProgram;
		private FlowLayoutPanel pnButtons;
		private Button btnSearch;
		private Button btnRefresh;
		private Button btnSet;

		public lanteVelControl(){
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.lvProgram = new System.Windows.Forms.ListView();
			this.pnButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnSearch = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnSet = new System.Windows.Forms.Button();
			this.pnButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvProgram
			// 
			this.lvProgram.Columns.Add(r.GetString("strProgramNo"), 50);
			this.lvProgram.Columns.Add(r.GetString("strProgramName"), 140);
			this.lvProgram.Columns.Add(r.GetString("strPcrPid"), 70);
			this.lvProgram.Columns.Add(r.GetString("strVidPid"), 90);
			this.lvProgram.Columns.Add(r.GetString("strAudPid"), 90);
			this.lvProgram.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvProgram.FullRowSelect = true;
			this.lvProgram.HideSelection = false;
			this.lvProgram.MultiSelect = false;
			this.lvProgram.Name = "lvProgram";
			this.lvProgram.View = System.Windows.Forms.View.Details;
			this.lvProgram.DoubleClick += new System.EventHandler(this.btnSet_Click);
			// 
			// pnButtons
			// 
			this.pnButtons.Controls.Add(this.btnSearch);
			this.pnButtons.Controls.Add(this.btnRefresh);
			this.pnButtons.Controls.Add(this.btnSet);
			this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnButtons.Name = "pnButtons";
			this.pnButtons.Size = new System.Drawing.Size(460, 32);
			// 
			// btnSearch
			// 
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Text = r.GetString("strSearch");
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = r.GetString("strRefresh");
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnSet
			// 
			this.btnSet.Name = "btnSet";
			this.btnSet.Text = r.GetString("strSet");
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// lanteVelControl
			// 
			this.Controls.Add(this.lvProgram);
			this.Controls.Add(this.pnButtons);
			this.Name = "lanteVelControl";
			this.Size = new System.Drawing.Size(460, 300);
			this.pnButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnSearch_Click(object sender, EventArgs e)
		{
			Send(Dnz4as.MsgTypeV2_t.RequestSearchProgram, null);
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			Send(Dnz4as.MsgTypeV2_t.RequestProgramInfo, null);
		}

		/// <summary>
		/// Edits the selected program. The set-program parameters are the program number, PCR
		/// PID, video PID, audio PID and volume, 2 bytes each, big-endian.
		/// </summary>
		private void btnSet_Click(object sender, EventArgs e)
		{
			if( lvProgram.SelectedItems.Count == 0 )
				return;

			ListViewItem item = lvProgram.SelectedItems[0];
			using( ProgramSetDlg dlg = new ProgramSetDlg() )
			{
				try
				{
					dlg.ProgramItem = item;
					if( dlg.ShowDialog(this) != DialogResult.OK )
						return;

					ushort[] values = { (ushort)item.Tag, dlg.PcrPid, dlg.VidPid, dlg.AudPid, dlg.Volumn };
					byte[] param = new byte[values.Length * 2];
					for( int i = 0; i < values.Length; i++ )
					{
						param[2 * i] = (byte)(values[i] >> 8);
						param[2 * i + 1] = (byte)values[i];
					}
					Send(Dnz4as.MsgTypeV2_t.SetProgramInfo, param);
				}
				catch( Exception ex )
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void Send(Dnz4as.MsgTypeV2_t msgType, byte[] param)
		{
			if( SendMsg != null )
				SendMsg(this, new SendMsgEventArgs(Dnz4as.GenerateCommandByteStream(msgType, channel, param)));
		}

		/// <summary>
		/// The parameters of a reply are type (2 bytes), length (2 bytes) and value, as in
		/// Dnz4as.TEST_GetRespProgramInfoByteStream.
		/// </summary>
		private void ShowPrograms(byte[] msg)
		{
			int end = Math.Min(msg.Length, 7 + ((msg[5] << 8) | msg[6]));

			lvProgram.Items.Clear();
			for( int pos = 7; pos + 4 <= end; pos += 4 + ((msg[pos + 2] << 8) | msg[pos + 3]) )
			{
				if( ((msg[pos] << 8) | msg[pos + 1]) == ProgramListParam )
					AddPrograms(msg, pos + 4);
			}
		}

		/// <summary>
		/// The program list: 4 bytes, the program count (2 bytes), then per program its number (2
		/// bytes), 2 bytes, the name (13 bytes, code page 936, zero padded), the PCR PID (2 bytes),
		/// the video PIDs and the audio PIDs, each a count (1 byte) and 2 bytes a PID.
		/// </summary>
		private void AddPrograms(byte[] msg, int pos)
		{
			int count = (msg[pos + 4] << 8) | msg[pos + 5];

			pos += 6;
			for( int n = 0; n < count; n++ )
			{
				ushort number = (ushort)((msg[pos] << 8) | msg[pos + 1]);
				ListViewItem item = lvProgram.Items.Add(number.ToString());

				item.Tag = number;
				AddSubItem(item, "strProgramName", Encoding.GetEncoding(936).GetString(msg, pos + 4, 13).Split('\0')[0]);
				AddSubItem(item, "strPcrPid", ((msg[pos + 17] << 8) | msg[pos + 18]).ToString());
				pos += 19;
				AddSubItem(item, "strVidPid", ReadPids(msg, ref pos));
				AddSubItem(item, "strAudPid", ReadPids(msg, ref pos));
			}
		}

		// ProgramSetDlg finds each field by the subitem's Name.
		private void AddSubItem(ListViewItem item, string name, string text)
		{
			item.SubItems.Add(text).Name = r.GetString(name);
		}

		// The PIDs joined with '&', as ProgramSetDlg splits them.
		private string ReadPids(byte[] msg, ref int pos)
		{
			string[] pids = new string[msg[pos++]];

			for( int i = 0; i < pids.Length; i++, pos += 2 )
				pids[i] = ((msg[pos] << 8) | msg[pos + 1]).ToString();
			return string.Join("&", pids);
		}
	}
}
