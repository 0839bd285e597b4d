/*
 * Drives a three-channel descrambler settings panel: buffers arriving from the device are copied
 * into private or static fields, then decoded into grids, combo boxes and text boxes, with one
 * tuner page per channel plus an authentication page. The device parameter buffer goes through
 * CM3BISSdes_buf to the receive and key-data routines, and the echoed buffer through
 * S2biss_Prarmbuf into three device UID strings. Each channel's transport stream buffer is handed
 * to its own parser and refreshed into its page. The ini file set through iniFiless supplies every
 * caption and combo list, so it should be set before values are matched to combo items by tag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Text;
using System.Windows.Forms;

using GarviRix;


namespace CM3.BISSdes
{
	public partial class CM3BISSdes_UserControl : System.Windows.Forms.UserControl
	{
		public event SetTunerParamSearchProgramDelegate SetTuner;
		public event SetTunerParamSearchProgramDelegate SendKey;

		public event SetTunerParamSearchProgramDelegate GetPrarm;

		/// <summary>A stored key of one PID, as the parameter buffer carries it.</summary>
		private struct PID_KEY
		{
			public ushort pid;
			public byte[] Key;
		}

		/// <summary>The stored keys of one channel.</summary>
		private struct CH_KEYS
		{
			public PID_KEY[] plist;
		}

		private string _ipAddress;
		// The last parameter buffer received, at least the 37 header bytes the packer copies.
		private byte[] RxBuf = new byte[37];
		/// <summary>
		/// Length of the last non-null buffer given to CM3BISSdes_buf; zero means it was empty.
		/// </summary>
		private int Len;
		/// <summary>
		/// One stream parser per channel, fed by S2biss_TSbuf1, 2 and 3 respectively.
		/// </summary>
		private TS.Parse.ClsParseTS ts1 = new TS.Parse.ClsParseTS();
		private TS.Parse.ClsParseTS ts2 = new TS.Parse.ClsParseTS();
		private TS.Parse.ClsParseTS ts3 = new TS.Parse.ClsParseTS();
		/// <summary>
		/// Stored keys for channels 1 to 3, indexed 0 to 2 like the grids and parsers.
		/// </summary>
		private CH_KEYS[] TCH = new CH_KEYS[3];
		// The grid cell under the key overlay, and each overlay's text one byte per character.
		private int IndexRows, IndexCells;
		private byte[] byte_buf1, byte_buf2, byte_buf3;
		// Each injected-ID box's text, one byte per character.
		private byte[] InjectedId_byte_buf1, InjectedId_byte_buf2, InjectedId_byte_buf3;

		public CM3BISSdes_UserControl()
		{
			InitializeComponent();
			// The key overlays show only over a key cell, and channel 1's page comes first.
			this.richTextBox_buf1.Visible = this.richTextBox_buf2.Visible = this.richTextBox_buf3.Visible = false;
			toolStripButton1_Click(this, EventArgs.Empty);
			InjectedIdToBuffers();
		}

		/// <summary>
		/// Encoding.Default is the system code page, so ASCII digits and letters become one byte
		/// each; it runs once in the constructor and holds no link to later edits of the boxes.
		/// </summary>
		private void InjectedIdToBuffers()
		{
			InjectedId_byte_buf1 = Encoding.Default.GetBytes(textBox_injectdeid1.Text);
			InjectedId_byte_buf2 = Encoding.Default.GetBytes(textBox_injectdeid2.Text);
			InjectedId_byte_buf3 = Encoding.Default.GetBytes(textBox_injectdeid3.Text);
		}

		/// <summary>
		/// A null assignment is ignored and the previous address is kept.
		/// </summary>
		public string m_IpAddress
		{
			get { return _ipAddress; }
			set
			{
				if (value != null) this._ipAddress = value;
			}
		}

		public byte[] CM3BISSdes_buf   // CM3 发送来的解扰器设置参数
		{
			get
			{
	
				// The getter builds a fresh buffer from the current controls each time it is read,
				// rather than returning RxBuf.
				return CM3BISSdes_updateInBuf_Prarm();
			}
			set
			{
				// 响应从CM3传过来的设置数据
				if (value != null)
				{
                    // The incoming array is copied, so later changes by the caller do not reach
                    // RxBuf; a null value leaves both RxBuf and Len as they were.
                    Len = value.Length;
                    RxBuf = new byte[Len];
                    for (int i = 0; i < Len; i++)
                    {
                        RxBuf[i] = value[i];
                    }

                    // An empty array still replaces RxBuf and sets Len to 0, but skips both
                    // decoders; the settings decoder runs before the key decoder.
                    if (Len > 0)
                    {
                       CM3BISSdes_Rx(RxBuf, Len);
                       CM3BISSdes_Rx_KeyData(RxBuf, Len);
                    }
				}


			}
		}

		/// <summary>
		/// Static, so one echoed buffer is shared by every instance of this control.
		/// </summary>
		static byte[] BissPrarmBuf = null;
		public byte[] S2biss_Prarmbuf	// CM3 回送的解扰器设置参数
		{
			get { return BissPrarmBuf; }
			set
			{
				// 设置DeviceUID参数
				if (value != null)
				{
					try
					{
						int len = value.Length;
						BissPrarmBuf = new byte[len];
						for (int i = 0; i < len; i++)
						{
							BissPrarmBuf[i] = value[i];
						}
                        // Byte 0 is skipped and bytes 1 to 16 are read, so the buffer needs at
                        // least 17 bytes; a shorter one throws on the first pass, the catch
                        // swallows it, and none of the three boxes change.
                        if (len > 0)
                        {
                            string str = "0";
                            // Only the last prefix byte varies, set to 1, 2 and 3 in turn, so the
                            // three UIDs differ only there and share the same 16 buffer bytes.
                            byte[] tmpdat = new byte[5] { 0x00, 0x01, 0x89, 0x82, 0x01 };
                            for (int idx = 0; idx < 3; idx++)
                            {
                                tmpdat[4] = (byte)(1 + idx);

                                // Example for idx 0: the prefix formats as "0001:898201:" and is
                                // followed by four groups of eight hex digits joined by '-',
                                // giving 12 + 35 = 47 characters.
                                str = tmpdat[0].ToString("X2") + tmpdat[1].ToString("X2")
                                + ":" + tmpdat[2].ToString("X2") + tmpdat[3].ToString("X2")
                                + tmpdat[4].ToString("X2") + ":"
                                + BissPrarmBuf[1].ToString("X2") + BissPrarmBuf[2].ToString("X2")
                                + BissPrarmBuf[3].ToString("X2") + BissPrarmBuf[4].ToString("X2") + "-"
                                + BissPrarmBuf[5].ToString("X2") + BissPrarmBuf[6].ToString("X2")
                                + BissPrarmBuf[7].ToString("X2") + BissPrarmBuf[8].ToString("X2") + "-"
                                + BissPrarmBuf[9].ToString("X2") + BissPrarmBuf[10].ToString("X2")
                                + BissPrarmBuf[11].ToString("X2") + BissPrarmBuf[12].ToString("X2") + "-"
                                + BissPrarmBuf[13].ToString("X2") + BissPrarmBuf[14].ToString("X2")
                                + BissPrarmBuf[15].ToString("X2") + BissPrarmBuf[16].ToString("X2");

                                if (idx == 0) this.textBox_DeviceUid1.Text = str;
                                else if (idx == 1) this.textBox_DeviceUid2.Text = str;
                                else if (idx == 2) this.textBox_DeviceUid3.Text = str;
                            }
                        }
					}
					catch { }
				}
			}
		}





		/// <summary>
		/// Static backing field shared by all instances; the setter copies the incoming stream
		/// bytes.
		/// </summary>
		static byte[] S2biss_ts_rxbuf1 = null;
		public byte[] S2biss_TSbuf1
		{
			get
			{
				return S2biss_ts_rxbuf1;
			}
			set
			{
				if (value != null)
				{
					S2biss_ts_rxbuf1 = new byte[value.Length];
					for (int i = 0; i < value.Length; i++)
					{
						S2biss_ts_rxbuf1[i] = value[i];
					}
				}
				// A null value keeps the earlier buffer, which is handed to the parser again and
				// refreshed if one exists; the search button is enabled even when no buffer has
				// ever arrived.
				ts1.ts_buf = S2biss_ts_rxbuf1;
				if (S2biss_ts_rxbuf1 != null) RefreshTs(ts1, 0);
				this.button_search1.Enabled = true;
			}
		}

		/// <summary>
		/// Same flow as channel 1, for parser ts2 and page index 1.
		/// </summary>
		static byte[] S2biss_ts_rxbuf2 = null;
		public byte[] S2biss_TSbuf2
		{
			get
			{
				return S2biss_ts_rxbuf2;
			}
			set
			{
				if (value != null)
				{
					S2biss_ts_rxbuf2 = new byte[value.Length];
					for (int i = 0; i < value.Length; i++)
					{
						S2biss_ts_rxbuf2[i] = value[i];
					}
				}
				ts2.ts_buf = S2biss_ts_rxbuf2;
				if (S2biss_ts_rxbuf2 != null) RefreshTs(ts2, 1);
				this.button_search2.Enabled = true;
			}
		}

		/// <summary>
		/// Same flow as channel 1, for parser ts3 and page index 2.
		/// </summary>
		static byte[] S2biss_ts_rxbuf3 = null;
		public byte[] S2biss_TSbuf3
		{
			get
			{
				return S2biss_ts_rxbuf3;
			}
			set
			{
				if (value != null)
				{
					S2biss_ts_rxbuf3 = new byte[value.Length];
					for (int i = 0; i < value.Length; i++)
					{
						S2biss_ts_rxbuf3[i] = value[i];
					}
				}
				ts3.ts_buf = S2biss_ts_rxbuf3;
				if (S2biss_ts_rxbuf3 != null) RefreshTs(ts3, 2);
				this.button_search3.Enabled = true;
			}
		}


	
	 	/// <summary>
	 	/// Selects the first item whose Tag equals my_tag and returns its index, or -1; every
	 	/// item's Tag must be a boxed int, or the cast throws.
	 	/// </summary>
	 	private int SetCmbIndexByTag(ref DevComponents.DotNetBar.Controls.ComboBoxEx cmb, int my_tag, int defaultIdx)
		{
			int ret = -1;
			for (int i = 0; i < cmb.Items.Count; i++)
			{
				if ( (int)((DevComponents.Editors.ComboItem)cmb.Items[i]).Tag == my_tag)
				{
					ret = i;
					cmb.SelectedIndex = i;
					break;
				}
			}

			// The fallback needs defaultIdx above 0, so index 0 can never be a default. Example:
			// tags {0,1,2}, my_tag 5, defaultIdx 1 selects and returns 1; with defaultIdx 0 the
			// box is cleared and disabled and -1 returned.
			if(ret < 0 && defaultIdx > 0 && defaultIdx < cmb.Items.Count)
			{
				ret = defaultIdx;
				cmb.SelectedIndex = defaultIdx;
			}
			else if (ret < 0)
			{
				// A later successful match selects an item but does not re-enable a box disabled
				// here.
				cmb.SelectedItem = null;
				cmb.Enabled = false;
			}
			
			return ret;
		}

		/// <summary>
		/// Parses the first two non-blank characters as one hex byte; anything after them is
		/// ignored.
		/// </summary>
		private bool Convert_String_to_HEX(string s, out byte hex)
		{
			hex = 0;
			bool ok = true;
			try
			{
				byte[] tmpBytes = Encoding.Default.GetBytes(s.Trim());

				// Fewer than two bytes after trimming returns false with hex left at 0.
				if (tmpBytes == null || tmpBytes.Length < 2)
				{
					ok = false;
					return ok;
				}

				// The first digit is ORed into the low nibble and then shifted up. Example: "1f"
				// gives 0x01, then 0x10 after the shift, then 0x1F once 15 is ORed in.
				for (int i = 0; ok && i < 2; i++)
				{
					switch ((char)tmpBytes[i])
					{
						case '0': hex |= 0; break;
						case '1': hex |= 1; break;
						case '2': hex |= 2; break;
						case '3': hex |= 3; break;
						case '4': hex |= 4; break;
						case '5': hex |= 5; break;
						case '6': hex |= 6; break;
						case '7': hex |= 7; break;
						case '8': hex |= 8; break;
						case '9': hex |= 9; break;
						case 'A':
						case 'a': hex |= 10; break;
						case 'B':
						case 'b': hex |= 11; break;
						case 'C':
						case 'c': hex |= 12; break;
						case 'D':
						case 'd': hex |= 13; break;
						case 'E':
						case 'e': hex |= 14; break;
						case 'F':
						case 'f': hex |= 15; break;
						default: ok = false; break;
					}

					// If the second character is invalid, hex keeps the shifted first digit, so
					// "1G" returns false with hex 0x10.
					if (i == 0 && ok)
					{
						hex = (byte)(hex << 4);
					}

				}
				return ok;
			}
			catch
			{
				// A null s fails at Trim and ends up here, with false and 0.
				ok = false;
				hex = 0;
				return ok;
			}
		}

		/// <summary>
		/// Returns two uppercase hex characters, high nibble first. Example: 0x3C gives '3','C'.
		/// </summary>
		private char[] Convert_HEX_to_char(byte d)
		{
			char[] ch = new char[2];
			for (int i = 0; i < 2; i++)
			{
				byte b;
				if (i == 0) b = (byte)(d >> 4);
				else b = (byte)(d & 0x0f);
				switch (b)
				{
					case 0: ch[i] = '0'; break;
					case 1: ch[i] = '1'; break;
					case 2: ch[i] = '2'; break;
					case 3: ch[i] = '3'; break;
					case 4: ch[i] = '4'; break;
					case 5: ch[i] = '5'; break;
					case 6: ch[i] = '6'; break;
					case 7: ch[i] = '7'; break;
					case 8: ch[i] = '8'; break;
					case 9: ch[i] = '9'; break;
					case 10: ch[i] = 'A'; break;
					case 11: ch[i] = 'B'; break;
					case 12: ch[i] = 'C'; break;
					case 13: ch[i] = 'D'; break;
					case 14: ch[i] = 'E'; break;
					case 15: ch[i] = 'F'; break;
					default: ch[i] = '0'; break;

				}
			}
			return ch;
		}
		/// <summary>
		/// Lets only hex digits reach the box; every other character, control keys such as
		/// Backspace included, is swallowed.
		/// </summary>
		private void InputHEX_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
			{
			}
			else
			{
				e.Handled = true;
				return;
			}
			// Lowercase a to f are raised to uppercase by rewriting the key before the box
			// receives it.
			switch (e.KeyChar)
			{
				case 'a': e.KeyChar = 'A'; break;
				case 'b': e.KeyChar = 'B'; break;
				case 'c': e.KeyChar = 'C'; break;
				case 'd': e.KeyChar = 'D'; break;
				case 'e': e.KeyChar = 'E'; break;
				case 'f': e.KeyChar = 'F'; break;
				default: break;
			}
		}


		/// <summary>
		/// Formats the first eight bytes of key as "XX-XX-XX-XX-XX-XX-XX-XX", 23 characters, into
		/// the key column (5) of the given row on that channel's grid; chindex outside 0 to 2
		/// writes nothing.
		/// </summary>
		private void byteTOstring(int chindex, int index, byte[] key)
		{
			string str = "";

				str = key[0].ToString("X2") + "-"
					+ key[1].ToString("X2") + "-"
					+ key[2].ToString("X2") + "-"
					+ key[3].ToString("X2") + "-"
					+ key[4].ToString("X2") + "-"
					+ key[5].ToString("X2") + "-"
					+ key[6].ToString("X2") + "-"
					+ key[7].ToString("X2");

				if (chindex == 0) dataGridView1.Rows[index].Cells[5].Value = str;
				else if (chindex == 1) dataGridView2.Rows[index].Cells[5].Value = str;
				else if (chindex == 2) dataGridView3.Rows[index].Cells[5].Value = str;
		}


		/// <summary>
		/// Reverse of byteTOstring: each byte takes three characters, "XX" plus a separator.
		/// Example: 23 characters give (23 + 1) / 3 = 8 bytes.
		/// </summary>
		private byte[] stringTObyte(string str)
		{
			string strbyte;
			byte vb = 0;
			byte[] buf;
			int i = 0;
			// A trailing partial group is dropped: "01-A" has length 4, so (4 + 1) / 3 = 1 byte,
			// 0x01.
			int strlen = (str.Length + 1) / 3;
			buf = new byte[strlen];
			for (i = 0; i < strlen; i++)
			{
				// The separator is never checked, and a non-hex pair makes Convert.ToUInt16 throw
				// a FormatException that is not caught here.
				strbyte = str.Substring(i * 3, 2);
				vb = (byte)Convert.ToUInt16(strbyte, 16);
				buf[i] = vb;
			}
			return buf;
		}
		string myInifile;
		[System.ComponentModel.Category("Data"), System.ComponentModel.DisplayName("iniFiless"), System.ComponentModel.Browsable(true)]
		public string iniFiless
		{
			get
			{
				return myInifile;
			}
			set
			{
				this.myInifile = value;
				// Null clears the stored path and leaves the captions and lists as they were.
				if (this.myInifile == null) return;

				// Every caption is read from the "3chDemS2biss" section, with the same text
				// written to the matching control on all three channel pages.
				DRAMEVAN_ClsIni CM3BissIni = new DRAMEVAN_ClsIni(value);

				// 标题说明
				this.groupBox_Tuner3.Text = this.groupBox_Tuner2.Text = this.groupBox_Tuner.Text = CM3BissIni.GetString("3chDemS2biss", "title1");
				// 调谐状态参数 说明
				this.label_lx3.Text = this.label_lx2.Text = this.label_lx.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.TunerType");
				this.label_pl3.Text = this.label_pl2.Text = this.label_pl.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Frequency");
				this.label_dk3.Text = this.label_dk2.Text = this.label_dk.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.BandWidth");
				this.label_fhl3.Text = this.label_fhl2.Text = this.label_fhl.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Symbolrate");
				this.label_jh3.Text = this.label_jh2.Text = this.label_jh.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Polarity");
				this.label_F22k3.Text = this.label_F22k2.Text = this.label_F22k.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.F22K");
				// All three frequency unit labels per page read the same key.
				this.label_m3.Text = this.label_m2.Text = this.label_m.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.FrequencyUnit");
				this.label_mm3.Text = this.label_mm2.Text = this.label_mm.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.FrequencyUnit");
				this.label_mmm3.Text = this.label_mmm2.Text = this.label_mmm.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.FrequencyUnit");
				this.label_kbps3.Text = this.label_kbps2.Text = this.label_kbps.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.SymbolUnit");
				this.label_LO2.Text = this.label_LO1.Text = this.label_LO.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.LO");
				this.label_Modulation3.Text = this.label_Modulation2.Text = this.label_Modulation.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Modulation");
				this.label_Version3.Text = this.label_Version2.Text = this.label_Version.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Version");
				// 解扰设置说明
				this.groupBox_decode3.Text = this.groupBox_decode2.Text = this.groupBox_decode.Text = CM3BissIni.GetString("3chDemS2biss", "title2");
				this.dataGridView3.Columns[0].HeaderText = this.dataGridView2.Columns[0].HeaderText = this.dataGridView1.Columns[0].HeaderText = CM3BissIni.GetString("3chDemS2biss", "BISSdes.CHn");
				this.dataGridView3.Columns[1].HeaderText = this.dataGridView2.Columns[1].HeaderText = this.dataGridView1.Columns[1].HeaderText = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Names");
				this.dataGridView3.Columns[2].HeaderText = this.dataGridView2.Columns[2].HeaderText = this.dataGridView1.Columns[2].HeaderText = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Sid");
				this.dataGridView3.Columns[3].HeaderText = this.dataGridView2.Columns[3].HeaderText = this.dataGridView1.Columns[3].HeaderText = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Pid");
				this.dataGridView3.Columns[4].HeaderText = this.dataGridView2.Columns[4].HeaderText = this.dataGridView1.Columns[4].HeaderText = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Type");
				
				this.dataGridView3.Columns[5].HeaderText = this.dataGridView2.Columns[5].HeaderText = this.dataGridView1.Columns[5].HeaderText = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Key");

			
				this.label_workmode3.Text = this.label_workmode2.Text = this.label_workmode.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.workmode");
				this.button_search3.Text = this.button_search2.Text = this.button_search1.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.search");
				this.label_mode3.Text = this.label_mode2.Text = this.label_mode1.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Mode");
				this.label_choice3.Text = this.label_choice2.Text = this.label_choice1.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Choice");

				this.label_injectdeid3.Text = this.label_injectdeid2.Text = this.label_injectdeid1.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.InjectedId");
				
				this.toolStripButton1.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Ch1");
				this.toolStripButton2.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Ch2");
				this.toolStripButton3.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Ch3");
				this.toolStripButton4.Text = CM3BissIni.GetString("3chDemS2biss", "BISSdes.Authentication");


	
				
				// add items to combox
				// 解调器类型
				string[] opts;
				int[] vals;
				// Option texts and values are paired by position, and only up to the shorter of
				// the two arrays.
				opts = CM3BissIni.GetStringArray("3chDemS2biss", "BISSdes.TunerType.opt");
				vals = CM3BissIni.GetIntArray("3chDemS2biss", "BISSdes.TunerType.val");
				for (int k = 0; k < opts.Length && k < vals.Length; k++)
				{
					// One ComboItem instance goes into all three channel boxes. Items are appended
					// rather than replaced, so each assignment of this property adds another copy
					// of every list.
					DevComponents.Editors.ComboItem ii = new DevComponents.Editors.ComboItem();
					ii.Text = opts[k];
					ii.Tag = vals[k];
					comboBoxEx_lx1.Items.Add(ii);
					comboBoxEx_lx2.Items.Add(ii);
					comboBoxEx_lx3.Items.Add(ii);
				}



				// 极化方式
				opts = CM3BissIni.GetStringArray("3chDemS2biss", "BISSdes.PolarityList.opt");
				vals = CM3BissIni.GetIntArray("3chDemS2biss", "BISSdes.PolarityList.val");
				for (int k = 0; k < opts.Length && k < vals.Length; k++)
				{
					DevComponents.Editors.ComboItem ii = new DevComponents.Editors.ComboItem();
					ii.Text = opts[k];
					ii.Tag = vals[k];
					comboBoxEx_jh1.Items.Add(ii);
					comboBoxEx_jh2.Items.Add(ii);
					comboBoxEx_jh3.Items.Add(ii);
				}
				// F22K
				opts = CM3BissIni.GetStringArray("3chDemS2biss", "BISSdes.F22KList.opt");
				vals = CM3BissIni.GetIntArray("3chDemS2biss", "BISSdes.F22KList.val");
				for (int k = 0; k < opts.Length && k < vals.Length; k++)
				{
					DevComponents.Editors.ComboItem ii = new DevComponents.Editors.ComboItem();
					ii.Text = opts[k];
					ii.Tag = vals[k];
					comboBoxEx_f22k1.Items.Add(ii);
					comboBoxEx_f22k2.Items.Add(ii);
					comboBoxEx_f22k3.Items.Add(ii);
				}
				// 调制模式
				opts = CM3BissIni.GetStringArray("3chDemS2biss", "BISSdes.Modulation.opt");
				vals = CM3BissIni.GetIntArray("3chDemS2biss", "BISSdes.Modulation.val");
				for (int k = 0; k < opts.Length && k < vals.Length; k++)
				{
					DevComponents.Editors.ComboItem ii = new DevComponents.Editors.ComboItem();
					ii.Text = opts[k];
					ii.Tag = vals[k];
					comboBoxEx_Modulation1.Items.Add(ii);
					comboBoxEx_Modulation2.Items.Add(ii);
					comboBoxEx_Modulation3.Items.Add(ii);
				}

				// 注入ID
				opts = CM3BissIni.GetStringArray("3chDemS2biss", "BISSdes.workmode.opt");
				vals = CM3BissIni.GetIntArray("3chDemS2biss", "BISSdes.workmode.val");
				for (int k = 0; k < opts.Length && k < vals.Length; k++)
				{
					DevComponents.Editors.ComboItem ii = new DevComponents.Editors.ComboItem();
					ii.Text = opts[k];
					ii.Tag = vals[k];
					comboBoxEx_workmode1.Items.Add(ii);
					comboBoxEx_workmode2.Items.Add(ii);
					comboBoxEx_workmode3.Items.Add(ii);
				}
				// 工作方式
				opts = CM3BissIni.GetStringArray("3chDemS2biss", "BISSdes.mode.opt");
				vals = CM3BissIni.GetIntArray("3chDemS2biss", "BISSdes.mode.val");
				for (int k = 0; k < opts.Length && k < vals.Length; k++)
				{
					DevComponents.Editors.ComboItem ii = new DevComponents.Editors.ComboItem();
					ii.Text = opts[k];
					ii.Tag = vals[k];
					comboBoxEx_mode1.Items.Add(ii);
					comboBoxEx_mode2.Items.Add(ii);
					comboBoxEx_mode3.Items.Add(ii);
				}

				// 解扰方式
				opts = CM3BissIni.GetStringArray("3chDemS2biss", "BISSdes.Choice.opt");
				vals = CM3BissIni.GetIntArray("3chDemS2biss", "BISSdes.Choice.val");
				for (int k = 0; k < opts.Length && k < vals.Length; k++)
				{
					DevComponents.Editors.ComboItem ii = new DevComponents.Editors.ComboItem();
					ii.Text = opts[k];
					ii.Tag = vals[k];
					comboBoxEx_choice1.Items.Add(ii);
					comboBoxEx_choice2.Items.Add(ii);
					comboBoxEx_choice3.Items.Add(ii);
				}
			}

		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// Only one page is kept in the tab control at a time. Pages are removed by clearing
			// Parent; the new page goes in and is selected first, since under Mono taking out the
			// shown page while it holds the focus leaves the control no page to select.
			this.tabPage1.Parent = this.tabControl1;
			this.tabControl1.SelectedTab = this.tabPage1;
			this.tabPage2.Parent = null;
			this.tabPage3.Parent = null;
			this.tabPage4.Parent = null;
		}

		/// <summary>
		/// Same single-page switch as channel 1, showing page 2.
		/// </summary>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			this.tabPage2.Parent = this.tabControl1;
			this.tabControl1.SelectedTab = this.tabPage2;
			this.tabPage1.Parent = null;
			this.tabPage3.Parent = null;
			this.tabPage4.Parent = null;
		}

		/// <summary>
		/// Same single-page switch, showing page 3.
		/// </summary>
		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			this.tabPage3.Parent = this.tabControl1;
			this.tabControl1.SelectedTab = this.tabPage3;
			this.tabPage1.Parent = null;
			this.tabPage2.Parent = null;
			this.tabPage4.Parent = null;
		}

		/// <summary>
		/// Same single-page switch, showing the authentication page.
		/// </summary>
		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			this.tabPage4.Parent = this.tabControl1;
			this.tabControl1.SelectedTab = this.tabPage4;
			this.tabPage1.Parent = null;
			this.tabPage2.Parent = null;
			this.tabPage3.Parent = null;
		}

		/// <summary>
		/// Chains three verify calls, each fed a string made of a fixed word, a date formatted as
		/// yyyyMMdd (yesterday, tomorrow, then today) and the previous result as eight hex digits.
		/// Only the final result's text is used.
		/// </summary>
		private void InitWFbissE()
		{
			string st;
			st = "telteFen" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
			st = "TELTEFEN" + DateTime.Now.AddDays(1).ToString("yyyyMMdd") + wfDvbBISSe.DvbBISSe.VerifyO(st).ToString("x8");
			st = "WfXsz9" + DateTime.Now.AddDays(0).ToString("yyyyMMdd") + wfDvbBISSe.DvbBISSe.VerifyT(st).ToString("X8");
			st = wfDvbBISSe.DvbBISSe.VerifyH(st).ToString();
			// A final result of 0 is reported as a verification error, any other value as success;
			// the outcome is written only to debug output.
			if (st == "0")
				Debug.WriteLine("     ===  Verify ERROR ===");
			else Debug.WriteLine("     ===  Verify OK! ===");
		}

	}
}
