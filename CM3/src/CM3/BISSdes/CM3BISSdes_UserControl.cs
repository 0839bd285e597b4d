/*
 * Converts between a parameter buffer and the three sets of per-input controls on this panel.
 * CM3BISSdes_updateInBuf_Prarm starts from the first 37 bytes of RxBuf and overwrites each input's
 * 10-byte tuner block from the controls. It then appends key records built from each channel's
 * grid of PIDs and keys. CM3BISSdes_Rx and CM3BISSdes_Rx_KeyData read the same layout back into
 * the controls. CM3BISSdes_Tx cuts the three tuner blocks out of a freshly packed buffer, each
 * search button sends one of those blocks through SetTuner, and GetDevice sends a one-byte command
 * through GetPrarm.
 */
namespace CM3.BISSdes {
	using System;
	using System.Windows.Forms;
	using System.Diagnostics;
	using DevComponents.Editors;

    
	public partial class CM3BISSdes_UserControl : UserControl {

        #region CM3 BISSDES PARAM

		/// <summary>
		/// Builds the parameter buffer in a 10240-byte scratch array, then cuts it to device_cnt +
		/// 1 bytes, which is the index after the last byte written. Any exception inside the try
		/// ends packing, and the bytes written up to that point are returned.
		/// </summary>
		private byte[] CM3BISSdes_updateInBuf_Prarm() 
		{ 	
			// InBuf_cnt is the index of the last byte written, so key records start at 37 because
			// every write pre-increments it. ComboBox_tag_temp is shared scratch for every combo
			// read, so a disabled or empty combo leaves the previous tag in it.
			int InBuf_cnt = 36,ComboBox_tag_temp=0;
			byte Table_num;

			byte workmode, ch_num, ch_workmode, TS_Packet_temp;
			ushort TS_Header, TS_Packet_num;
			uint TS_PACKET = 0;

			byte input_format, temp1, temp2;
			byte[] demod_atte = new byte[3];
			byte[] device = new byte[10240];
			byte[] TS_Packet = new byte[8];
			byte[] InJectDecryptKey_buff8 = new byte[8];
			byte[] InJectDecryptKey_buff4 = new byte[8];

			int device_cnt = 36;
			byte ProNum;
			string InJectDecryptKey_string = "";

			
			// Bytes 0 to 36 start as read, so anything the controls do not set keeps its received
			// value. That covers the header bytes, the first two bytes of each block and blocks
			// whose tuner type matches no branch below.
			for (int i = 0; i < 37; i++) device[i] = RxBuf[i];
			Table_num = RxBuf[0];
			workmode = RxBuf[1];
			// The big-endian header comes from bytes 2 and 3, and its low nibble is the input
			// count. For example, 0x0003 gives three tuner blocks and three groups of key records.
			TS_Header = (ushort)((RxBuf[2] << 8) | RxBuf[3]);

			TS_Packet_temp = (byte)(TS_Header >> 15 & 0x01);
			TS_Packet_num = (ushort)((TS_Header >> 4) & 0x07FF);
			input_format = (byte)(TS_Header & 0x0F);
			try{
				for (int cnt = 0; cnt < input_format; cnt++)
				{
					ch_num = RxBuf[4 + cnt];
					// Input cnt has its tuner type at 4 + cnt and its block at 7 + cnt*10. The
					// block's second byte holds the control-set index in its high nibble and, in
					// bit 3, a flag that decides whether bytes 8 and 9 of the block get LO.
					// demod_atte has three slots, so an index above 2 throws and ends packing.
					ch_workmode = RxBuf[7 + cnt * 10];
					Table_num = (byte)((RxBuf[8 + cnt * 10] >> 4) & 0x0f);
					demod_atte[Table_num] = (byte)(RxBuf[8 + cnt * 10] >> 3 & 0x01);

					// For tuner type 0xFF, the work-mode tag goes to the high nibble of block byte
					// 2. Mode 0 takes the 16-bit value from fhl, while modes 1 and 2 take dk *
					// 1000; for example, dk 8 gives 8000 = 0x1F40. Any other mode leaves block
					// bytes 2 to 4 as read.
					if(ch_num == 0xFF)
					{
						// ComboBox_tag_temp is not reset here. If the selected combo is disabled
						// or empty, the value from the previous read is reused. DVB-C adds the
						// modulation in the low nibble.
						if (Table_num == 0) { if(comboBoxEx_workmode1.Enabled==true&&comboBoxEx_workmode1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_workmode1.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 1) { if(comboBoxEx_workmode2.Enabled==true&&comboBoxEx_workmode2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_workmode2.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 2) { if(comboBoxEx_workmode3.Enabled==true&&comboBoxEx_workmode3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_workmode3.SelectedItem as ComboItem).Tag;}
						temp1 = (byte)ComboBox_tag_temp;

						if (temp1 == 0)
						{
							if (Table_num == 0) { if(comboBoxEx_Modulation1.Enabled==true&&comboBoxEx_Modulation1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_Modulation1.SelectedItem as ComboItem).Tag;}
							else if (Table_num == 1) { if(comboBoxEx_Modulation2.Enabled==true&&comboBoxEx_Modulation2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_Modulation2.SelectedItem as ComboItem).Tag;}
							else if (Table_num == 2) { if(comboBoxEx_Modulation3.Enabled==true&&comboBoxEx_Modulation3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_Modulation3.SelectedItem as ComboItem).Tag;}
							temp2 = (byte)ComboBox_tag_temp;
							device[9+cnt*10] = (byte)(temp1 << 4 | temp2);

							if (Table_num == 0)TS_PACKET=(uint)numericUpDown_fhl1.Value;
							else if(Table_num == 1)TS_PACKET=(uint)numericUpDown_fhl2.Value;
							else if(Table_num == 2)TS_PACKET=(uint)numericUpDown_fhl3.Value;

							device[10+cnt*10] = (byte)(TS_PACKET >> 8 & 0xFF);
							device[11+cnt*10] = (byte)(TS_PACKET & 0xFF);
						}
						else if(temp1 == 0x01 || temp1 == 0x02)
						{
							device[9+cnt*10] = (byte)(temp1 << 4);

							if (Table_num == 0)TS_PACKET = (uint)numericUpDown_dk1.Value*1000;
							else if (Table_num == 1)TS_PACKET = (uint)numericUpDown_dk2.Value*1000;
							else if (Table_num == 2)TS_PACKET = (uint)numericUpDown_dk3.Value*1000;

							device[10+cnt*10] = (byte)(TS_PACKET >> 8 & 0xFF);
							device[11+cnt*10] = (byte)(TS_PACKET & 0xFF);
						}
					}
					else if(ch_num == 0x00||ch_num == 0x04)
					{
						if (Table_num == 0) { if(comboBoxEx_f22k1.Enabled==true&&comboBoxEx_f22k1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_f22k1.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 1) { if(comboBoxEx_f22k2.Enabled==true&&comboBoxEx_f22k2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_f22k2.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 2) { if(comboBoxEx_f22k3.Enabled==true&&comboBoxEx_f22k3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_f22k3.SelectedItem as ComboItem).Tag;}
						 	temp2=(byte)ComboBox_tag_temp;
                             
						if (Table_num == 0) { if(comboBoxEx_jh1.Enabled==true&&comboBoxEx_jh1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_jh1.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 1) { if(comboBoxEx_jh2.Enabled==true&&comboBoxEx_jh2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_jh2.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 2) { if(comboBoxEx_jh3.Enabled==true&&comboBoxEx_jh3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_jh3.SelectedItem as ComboItem).Tag;}

							temp1 = (byte)ComboBox_tag_temp;
						device[9+cnt*10] = (byte)(temp2 << 3 | temp1);
						
                        if (Table_num == 0)TS_PACKET=(uint)numericUpDown_fhl1.Value;
						else if(Table_num == 1)TS_PACKET=(uint)numericUpDown_fhl2.Value;
						else if(Table_num == 2)TS_PACKET=(uint)numericUpDown_fhl3.Value;
						device[10+cnt*10] = (byte)(TS_PACKET >> 8 & 0xFF);
						device[11+cnt*10] = (byte)(TS_PACKET & 0xFF);
					}
					else if(ch_num == 0x01)
					{
						if (Table_num == 0) { if(comboBoxEx_Modulation1.Enabled==true&&comboBoxEx_Modulation1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_Modulation1.SelectedItem as ComboItem).Tag;} 						
						else if (Table_num == 1) { if(comboBoxEx_Modulation2.Enabled==true&&comboBoxEx_Modulation2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_Modulation2.SelectedItem as ComboItem).Tag;}						
						else if (Table_num == 2) { if(comboBoxEx_Modulation3.Enabled==true&&comboBoxEx_Modulation3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_Modulation3.SelectedItem as ComboItem).Tag;}
							temp1 = (byte)ComboBox_tag_temp;
						device[9+cnt*10] = temp1;

						if (Table_num == 0)TS_PACKET=(uint)numericUpDown_fhl1.Value; 
                        else if (Table_num == 1)TS_PACKET=(uint)numericUpDown_fhl2.Value;
                        else if (Table_num == 2)TS_PACKET=(uint)numericUpDown_fhl3.Value;
						device[10+cnt*10] = (byte)(TS_PACKET >> 8 & 0xFF); 
						device[11+cnt*10] = (byte)(TS_PACKET & 0xFF);
					}

					else if(ch_num == 0x02||ch_num == 0x05||ch_num == 0x03)
					{
						device[9+cnt*10] = 0x00;

						if (Table_num == 0) TS_PACKET = (uint)numericUpDown_dk1.Value*1000;						
						else if (Table_num == 1) TS_PACKET = (uint)numericUpDown_dk2.Value*1000;
						else if (Table_num == 2) TS_PACKET = (uint)numericUpDown_dk3.Value*1000;

						device[10+cnt*10] = (byte)(TS_PACKET >> 8 & 0xFF);
						device[11+cnt*10] = (byte)(TS_PACKET & 0xFF);
					}
				
					// Block bytes 5 to 7 hold (LO - pl) * 1000 as 24 bits, or 0 when LO is not
					// above pl. For example, LO 5150 and pl 3800 give 1,350,000 = 0x149970, which
					// CM3BISSdes_Rx turns back into pl 3800.
					if (Table_num == 0)
					{
						if ((uint)numericUpDown_LO1.Value > (uint)numericUpDown_pl1.Value)
							TS_PACKET = (uint)(numericUpDown_LO1.Value - numericUpDown_pl1.Value) * 1000;
						else TS_PACKET = 0;
					}
					else if (Table_num == 1)
					{
						if ((uint)numericUpDown_LO2.Value > (uint)numericUpDown_pl2.Value)
							TS_PACKET = (uint)(numericUpDown_LO2.Value - numericUpDown_pl2.Value) * 1000;
						else TS_PACKET = 0;
					}
					else if (Table_num == 2)
					{
						if ((uint)numericUpDown_LO3.Value > (uint)numericUpDown_pl3.Value)
							TS_PACKET = (uint)(numericUpDown_LO3.Value - numericUpDown_pl3.Value) * 1000;
						else TS_PACKET = 0;
					}

					device[12+cnt*10] = (byte)(TS_PACKET >> 16 & 0xFF);
					device[13+cnt*10]= (byte)(TS_PACKET >> 8 & 0xFF);
					device[14+cnt*10] = (byte)(TS_PACKET & 0xFF);
				
					// Block bytes 8 and 9 are overwritten with LO as 16 bits only when the bit 3
					// flag read above is set; otherwise they stay as received.
					if(demod_atte[Table_num] == 1 && (Table_num == 0||Table_num == 1||Table_num == 2))
					{
						if (Table_num == 0)TS_PACKET = (ushort)numericUpDown_LO1.Value;
						else if (Table_num == 1)TS_PACKET = (ushort)numericUpDown_LO2.Value;
						else if (Table_num == 2)TS_PACKET = (ushort)numericUpDown_LO3.Value;
						device[15+cnt*10] = (byte)(TS_PACKET >> 8 & 0xFF);
						device[16+cnt*10] = (byte)(TS_PACKET & 0xFF);
					}
				}
			
			// This second pass writes one group of key records per input, numbered by loop
			// position rather than by the block's table index. Each grid is sent in chunks of up
			// to 50 rows, with ProNum2 - 50 as the first row of the current chunk. For example,
			// 120 rows give records of 50, 50 and 20, and only the last sets RESERVED_1, which
			// ends the do-while.
			for (int cnt = 0; cnt < input_format; cnt++)
			{
				ProNum = 0x85;
				Table_num = (byte)cnt;
				int ProNum2 = 50, PMT_ING = 0;
				byte InBuf_state = 0;
				byte PSI_SI_SOURCE = 0;
				byte InBuf_Overflow = 0;
				byte PROGRAM_FORM_EXTERNAL_PSISI = 0;
				byte RESERVED_1 = 0;

				do
				{
					if (Table_num == 0) PMT_ING = dataGridView1.Rows.Count;
					else if (Table_num == 1) PMT_ING = dataGridView2.Rows.Count;
					else if (Table_num == 2) PMT_ING = dataGridView3.Rows.Count;

					if(PMT_ING > 0)
					{
						// These cases set the first flag (InBuf_state), the last flag (RESERVED_1)
						// and the row count. With exactly 100 rows the result is 50 then 50, and
						// the second chunk is flagged last because 100 - 100 is not above 0.
						if(ProNum2 == 50 && PMT_ING - ProNum2 <= 0)
						{InBuf_state =1; RESERVED_1=1; InBuf_Overflow=(byte)PMT_ING;}
						else if(ProNum2 == 50&& PMT_ING - ProNum2 >0)
						{InBuf_state = 1; RESERVED_1=0; InBuf_Overflow=50;}
						else if(ProNum2 > 50 && PMT_ING - ProNum2 >0)
						{InBuf_state = 0; RESERVED_1=0; InBuf_Overflow=50;}
						else if(ProNum2 > 50 && PMT_ING - ProNum2 <= 0)
						{InBuf_state = 0; RESERVED_1=1; InBuf_Overflow=(byte)(50+(PMT_ING - ProNum2));}
						
						// Only a channel's first record carries mode, choice and the injected ID;
						// continuation records send both bits as 0 and no ID bytes.
						if(InBuf_state == 1)
						{
							ComboBox_tag_temp = 0;
							if (Table_num == 0) { if(comboBoxEx_mode1.Enabled==true&&comboBoxEx_mode1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_mode1.SelectedItem as ComboItem).Tag;}
							else if (Table_num == 1) { if(comboBoxEx_mode2.Enabled==true&&comboBoxEx_mode2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_mode2.SelectedItem as ComboItem).Tag;}	
							else if (Table_num == 2) { if(comboBoxEx_mode3.Enabled==true&&comboBoxEx_mode3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_mode3.SelectedItem as ComboItem).Tag;}
							PSI_SI_SOURCE = (byte)ComboBox_tag_temp;
						}
						else PSI_SI_SOURCE = 0x00;

						// The choice tag is read only when the mode tag is 1; otherwise the choice
						// bit is 0.
						if(InBuf_state == 1 && PSI_SI_SOURCE == 1)
						{
							ComboBox_tag_temp = 0;
							if (Table_num == 0) { if(comboBoxEx_choice1.Enabled==true&&comboBoxEx_choice1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_choice1.SelectedItem as ComboItem).Tag;}
							else if (Table_num == 1) { if(comboBoxEx_choice2.Enabled==true&&comboBoxEx_choice2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_choice2.SelectedItem as ComboItem).Tag;}
							else if (Table_num == 2) { if(comboBoxEx_choice3.Enabled==true&&comboBoxEx_choice3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_choice3.SelectedItem as ComboItem).Tag;}
							PROGRAM_FORM_EXTERNAL_PSISI = (byte)ComboBox_tag_temp;
						}
						else PROGRAM_FORM_EXTERNAL_PSISI = 0x00;

						if(InBuf_state == 1)
						{
							if (Table_num == 0)InJectDecryptKey_string = textBox_injectdeid1.Text; 
                            else if (Table_num == 1)InJectDecryptKey_string = textBox_injectdeid2.Text;
                            else if (Table_num == 2)InJectDecryptKey_string = textBox_injectdeid3.Text;
							// The converted text is cut or zero-padded to (length + 1) / 3
							// entries. That is the length of a BitConverter.ToString string such
							// as CM3BISSdes_Rx_KeyData writes into this box, where 20 characters
							// make 7 bytes. Fewer than 7 entries make the ID copy below throw,
							// which ends packing.
							InJectDecryptKey_buff4 = stringTObyte(InJectDecryptKey_string);
							Array.Resize(ref InJectDecryptKey_buff4, (InJectDecryptKey_string.Length+1)/3); 
						}
						
						// The record header is 0x85, the flags byte and the row count, in that
						// order.
						InBuf_cnt++;
						device_cnt = InBuf_cnt;
						device[device_cnt] = ProNum;
						InBuf_cnt++;
						device_cnt = InBuf_cnt;
                        device[device_cnt] = (byte)((Table_num << 4) | (RESERVED_1 << 3) | (InBuf_state << 2) | (PSI_SI_SOURCE << 1) | PROGRAM_FORM_EXTERNAL_PSISI);
						InBuf_cnt++;
						device_cnt = InBuf_cnt;
						device[device_cnt] = InBuf_Overflow;

						if(InBuf_state == 1)
						{
							ComboBox_tag_temp = 0;
							// Exactly 7 ID bytes follow a first record, matching the 7 that
							// CM3BISSdes_Rx_KeyData consumes.
							while (ComboBox_tag_temp < 7)
							{
								InBuf_cnt++;
								device_cnt = InBuf_cnt;
								device[device_cnt] = InJectDecryptKey_buff4[ComboBox_tag_temp];
								ComboBox_tag_temp++;
							}
						}

						// Each row adds 10 bytes: the PID from column 3 as a big-endian 16-bit
						// value, then 8 key bytes from the text in column 5. A PID outside 0 to
						// 65535 makes UInt16.Parse throw. A key text under 23 characters yields
						// fewer than 8 entries, so the copy throws. Either way packing stops
						// there.
						for (int j = 0; j < InBuf_Overflow; j++)
						{
							if (Table_num == 0)
							{
								TS_PACKET = UInt16.Parse(dataGridView1.Rows[ProNum2 - 50+ j].Cells[3].Value.ToString());
								InJectDecryptKey_string = dataGridView1.Rows[ProNum2 - 50+ j].Cells[5].Value.ToString();
							}
							else if (Table_num == 1)
							{
								TS_PACKET = UInt16.Parse(dataGridView2.Rows[ProNum2 - 50+ j].Cells[3].Value.ToString());
								InJectDecryptKey_string = dataGridView2.Rows[ProNum2 - 50+ j].Cells[5].Value.ToString();
							}
							else if (Table_num == 2)
							{
								TS_PACKET = UInt16.Parse(dataGridView3.Rows[ProNum2 - 50+ j].Cells[3].Value.ToString());
								InJectDecryptKey_string = dataGridView3.Rows[ProNum2 - 50+ j].Cells[5].Value.ToString();
							}
							
							InJectDecryptKey_buff8 = stringTObyte(InJectDecryptKey_string);
							Array.Resize(ref InJectDecryptKey_buff8, (InJectDecryptKey_string.Length+1)/3); 

							TS_Packet[0] = InJectDecryptKey_buff8[0];
							TS_Packet[1] = InJectDecryptKey_buff8[1];
							TS_Packet[2] = InJectDecryptKey_buff8[2];
							TS_Packet[3] = InJectDecryptKey_buff8[3];
							TS_Packet[4] = InJectDecryptKey_buff8[4];
							TS_Packet[5] = InJectDecryptKey_buff8[5];
							TS_Packet[6] = InJectDecryptKey_buff8[6];
							TS_Packet[7] = InJectDecryptKey_buff8[7];
							

							Array.Resize(ref TS_Packet, 8); 

							InBuf_cnt++;
							device_cnt = InBuf_cnt;
							device[device_cnt] = (byte)(TS_PACKET >> 8 & 0xFF);
							InBuf_cnt++;
							device_cnt = InBuf_cnt;
							device[device_cnt] = (byte)(TS_PACKET & 0xFF);

							ComboBox_tag_temp = 0;
							while (ComboBox_tag_temp < 8)
							{
								InBuf_cnt++;
								device_cnt = InBuf_cnt;
								device[device_cnt] = TS_Packet[ComboBox_tag_temp];
								ComboBox_tag_temp++;
							}
						}

						// A chunk not flagged last advances ProNum2 by 50, so the next pass reads
						// the following rows.
						if (RESERVED_1 == 0)
							ProNum2 += 50;
					}
					else
					{
						// An empty grid still sends one record, flagged first and last, with count
						// 0 because InBuf_Overflow keeps its initial 0, followed by mode, choice
						// and 7 ID bytes. Here choice is read whatever the mode is, and the
						// scratch tag is not reset between the two reads, so a disabled choice
						// combo repeats the mode tag.
						ComboBox_tag_temp = 0;
						RESERVED_1 = 1;
						InBuf_state = 1;
						if (Table_num == 0) { if(comboBoxEx_mode1.Enabled==true&&comboBoxEx_mode1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_mode1.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 1) { if(comboBoxEx_mode2.Enabled==true&&comboBoxEx_mode2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_mode2.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 2) { if(comboBoxEx_mode3.Enabled==true&&comboBoxEx_mode3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_mode3.SelectedItem as ComboItem).Tag;}
						PSI_SI_SOURCE =(byte) ComboBox_tag_temp;

						if (Table_num == 0) { if(comboBoxEx_choice1.Enabled==true&&comboBoxEx_choice1.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_choice1.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 1) { if(comboBoxEx_choice2.Enabled==true&&comboBoxEx_choice2.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_choice2.SelectedItem as ComboItem).Tag;}
						else if (Table_num == 2) { if(comboBoxEx_choice3.Enabled==true&&comboBoxEx_choice3.SelectedItem != null)ComboBox_tag_temp=(int)(comboBoxEx_choice3.SelectedItem as ComboItem).Tag;}
						PROGRAM_FORM_EXTERNAL_PSISI =(byte) ComboBox_tag_temp;

						InBuf_cnt++;
						device_cnt = InBuf_cnt;
						device[device_cnt] = ProNum;
						InBuf_cnt++;
						device_cnt = InBuf_cnt;
                        device[device_cnt] = (byte)((Table_num << 4) | (RESERVED_1 << 3) | (InBuf_state << 2) | (PSI_SI_SOURCE << 1) | PROGRAM_FORM_EXTERNAL_PSISI);
						InBuf_cnt++;
						device_cnt = InBuf_cnt;
						device[device_cnt] = InBuf_Overflow;
						if (Table_num == 0)InJectDecryptKey_string = textBox_injectdeid1.Text; 
							else if (Table_num == 1)InJectDecryptKey_string = textBox_injectdeid2.Text;
							else if (Table_num == 2)InJectDecryptKey_string = textBox_injectdeid3.Text;
						InJectDecryptKey_buff4 = stringTObyte(InJectDecryptKey_string);
						Array.Resize(ref InJectDecryptKey_buff4, (InJectDecryptKey_string.Length+1)/3); 


						for (int i = 0; i < 7; i++)
						{
								InBuf_cnt++;
								device_cnt = InBuf_cnt;
								device[device_cnt] = InJectDecryptKey_buff4[i];
						}
					}
						
				} while (RESERVED_1 == 0);

			}
				
			}
			catch
			{
			}
			// When the input count is 0, device_cnt is still 36 and exactly the 37 copied bytes
			// are returned.
			Array.Resize(ref device, device_cnt + 1);

			return device;
		}

		/// <summary>
		/// Shows the tuner part of a parameter buffer, the inverse of the first loop of
		/// CM3BISSdes_updateInBuf_Prarm: for each input c (their number is the low nibble of byte 3)
		/// the tuner type at 4+c and the 10-byte block at 7+10c, on the control set that the block's
		/// table index names. The frequency is LO less the 24-bit IF / 1000; an IF of 0 leaves it.
		/// </summary>
		private void CM3BISSdes_Rx(byte[] buf, int len)
		{
			// Per-index control arrays let the block's table index t pick its control set
			// directly.
			DevComponents.DotNetBar.Controls.ComboBoxEx[] lx = { comboBoxEx_lx1, comboBoxEx_lx2, comboBoxEx_lx3 };
			DevComponents.DotNetBar.Controls.ComboBoxEx[] wm = { comboBoxEx_workmode1, comboBoxEx_workmode2, comboBoxEx_workmode3 };
			DevComponents.DotNetBar.Controls.ComboBoxEx[] md = { comboBoxEx_Modulation1, comboBoxEx_Modulation2, comboBoxEx_Modulation3 };
			DevComponents.DotNetBar.Controls.ComboBoxEx[] jh = { comboBoxEx_jh1, comboBoxEx_jh2, comboBoxEx_jh3 };
			DevComponents.DotNetBar.Controls.ComboBoxEx[] f22k = { comboBoxEx_f22k1, comboBoxEx_f22k2, comboBoxEx_f22k3 };
			NumericUpDown[] fhl = { numericUpDown_fhl1, numericUpDown_fhl2, numericUpDown_fhl3 };
			NumericUpDown[] dk = { numericUpDown_dk1, numericUpDown_dk2, numericUpDown_dk3 };
			NumericUpDown[] lo = { numericUpDown_LO1, numericUpDown_LO2, numericUpDown_LO3 };
			NumericUpDown[] pl = { numericUpDown_pl1, numericUpDown_pl2, numericUpDown_pl3 };

			// At most three blocks are read, and a block is read only if all ten of its bytes, up
			// to index 16 + 10c, lie within len.
			for (int c = 0; c < (buf[3] & 0x0F) && c < 3 && 17 + c * 10 <= len; c++)
			{
				int b = 7 + c * 10;
				int t = buf[b + 1] >> 4;
				// Blocks naming a set above 2 are skipped because only three control sets exist.
				if (t > 2)
					continue;
				byte mode = buf[b + 2];
				// Block bytes 3 and 4 form the 16-bit value: fhl stores it as is, and dk stored it
				// times 1000, so the dk branches divide by 1000 (8000 shows as 8).
				int value = buf[b + 3] << 8 | buf[b + 4];
				// The set's lx combo follows the input's tuner type, and that type then decides
				// which controls the mode byte and value feed.
				SetCmbIndexByTag(ref lx[t], buf[4 + c], 0);
				switch ((Tuner_Type)buf[4 + c])
				{
					case Tuner_Type.DVBCTT2:
						SetCmbIndexByTag(ref wm[t], mode >> 4, 0);
						if ((mode >> 4) == (int)Work_Mode.DVBC)
						{
							SetCmbIndexByTag(ref md[t], mode & 0x0F, 0);
							SetValue(fhl[t], value);
						}
						else
							SetValue(dk[t], value / 1000);
						break;
					case Tuner_Type.DVBS:
					case Tuner_Type.ABSS:
						SetCmbIndexByTag(ref f22k[t], mode >> 3 & 0x01, 0);
						SetCmbIndexByTag(ref jh[t], mode & 0x07, 0);
						SetValue(fhl[t], value);
						break;
					case Tuner_Type.DVBC:
						SetCmbIndexByTag(ref md[t], mode, 0);
						SetValue(fhl[t], value);
						break;
					case Tuner_Type.DVBT:
					case Tuner_Type.DVBT2:
					case Tuner_Type.DTMB:
						SetValue(dk[t], value / 1000);
						break;
				}
				// LO is set before the frequency is used, so pl is computed from the LO just read.
				if ((buf[b + 1] & 0x08) != 0)
					SetValue(lo[t], buf[b + 8] << 8 | buf[b + 9]);
				int freq = buf[b + 5] << 16 | buf[b + 6] << 8 | buf[b + 7];
				// Integer division drops any remainder: an IF of 1,350,000 with LO 5150 gives pl
				// 3800.
				if (freq > 0)
					SetValue(pl[t], lo[t].Value - freq / 1000);
			}
		}

		/// <summary>
		/// Clamps v into the Minimum to Maximum range before assigning, because NumericUpDown.Value
		/// throws ArgumentOutOfRangeException outside it. For example, 250 on a control with
		/// Maximum 100 shows 100.
		/// </summary>
		private static void SetValue(NumericUpDown n, decimal v)
		{
			n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, v));
		}

		/// <summary>
		/// Reads the key records from byte 37 on, the inverse of the second loop of the packer: 0x85,
		/// the flags (channel << 4 | last << 3 | first << 2 | mode << 1 | choice) and a row count;
		/// a first record then holds the 7 injected-ID bytes, and each row a 16-bit PID and an 8-byte
		/// key. A first record sets its channel's mode, choice and injected ID and starts its keys
		/// (TCH); the grids then show the keys by PID.
		/// </summary>
		private void CM3BISSdes_Rx_KeyData(byte[] buf, int len)
		{
			DevComponents.DotNetBar.Controls.ComboBoxEx[] mode = { comboBoxEx_mode1, comboBoxEx_mode2, comboBoxEx_mode3 };
			DevComponents.DotNetBar.Controls.ComboBoxEx[] choice = { comboBoxEx_choice1, comboBoxEx_choice2, comboBoxEx_choice3 };
			EventHandler[] modeSelect = { Biss_ModeSelect1, Biss_ModeSelect2, Biss_ModeSelect3 };
			EventHandler[] choiceSelect = { Biss_ChoiceSelect1, Biss_ChoiceSelect2, Biss_ChoiceSelect3 };
			TextBox[] id = { textBox_injectdeid1, textBox_injectdeid2, textBox_injectdeid3 };
			System.Collections.Generic.List<PID_KEY>[] keys = new System.Collections.Generic.List<PID_KEY>[3];

			// Records start right after the 37-byte prefix. Reading stops at the first byte that
			// is not 0x85, at a channel index of 3 or more, or when fewer than 3 bytes remain.
			int i = 37;
			while (i + 3 <= len && buf[i] == 0x85 && (buf[i + 1] >> 4) < 3)
			{
				int t = buf[i + 1] >> 4, flags = buf[i + 1], count = buf[i + 2];
				i += 3;
				// A first record whose 7 ID bytes would run past len is read like a continuation,
				// with its rows starting straight after the header.
				if ((flags & 0x04) != 0 && i + 7 <= len)
				{
					SetCmbIndexByTag(ref mode[t], flags >> 1 & 0x01, 0);
					// Each combo is set and then that channel's select handler is called directly,
					// mode before choice.
					modeSelect[t](this, EventArgs.Empty);
					SetCmbIndexByTag(ref choice[t], flags & 0x01, 0);
					choiceSelect[t](this, EventArgs.Empty);
					// BitConverter.ToString gives hyphen-separated pairs, 20 characters for 7
					// bytes, which the packer turns back into exactly 7 bytes.
					id[t].Text = BitConverter.ToString(buf, i, 7);
					// A first record starts a fresh list, so rows read earlier for the same
					// channel are dropped; continuation records append to it.
					keys[t] = new System.Collections.Generic.List<PID_KEY>();
					i += 7;
				}
				// A row count larger than what remains in the buffer is cut off at len.
				for (int r = 0; r < count && i + 10 <= len; r++, i += 10)
				{
					PID_KEY k;
					k.pid = (ushort)(buf[i] << 8 | buf[i + 1]);
					// Each row gets its own 8-byte array copied out of buf, so the list keeps no
					// reference into buf.
					k.Key = new byte[8];
					Array.Copy(buf, i + 2, k.Key, 0, 8);
					// A continuation record with no first record before it still gets a list.
					if (keys[t] == null)
						keys[t] = new System.Collections.Generic.List<PID_KEY>();
					keys[t].Add(k);
				}
			}
			// Only channels that had at least one record replace TCH[c].plist; the others keep
			// their existing arrays.
			for (int c = 0; c < 3; c++)
			{
				if (keys[c] != null)
					TCH[c].plist = keys[c].ToArray();
			}
			// The injected-ID buffers and the three ts views are refreshed only after all lists
			// are in place.
			InjectedIdToBuffers();
			RefreshTs(ts1, 0);
			RefreshTs(ts2, 1);
			RefreshTs(ts3, 2);
		}

		/// <summary>
		/// The three 10-byte "set tuner and search" commands, one per input: the tuner blocks
		/// (bytes 7 to 36) of the buffer packed from the controls.
		/// </summary>
		private byte[] CM3BISSdes_Tx()
		{
			// Every packed buffer has at least the 37-byte prefix, so bytes 7 to 36 always exist.
			// tx offset 10c holds input c's block whether or not the controls filled it.
			byte[] tx = new byte[30];
			Array.Copy(CM3BISSdes_updateInBuf_Prarm(), 7, tx, 0, 30);
			return tx;
		}

		private void GetDevice()
		{
			byte[] buff = new byte[1];
			byte cmdNum = 2;
			try
			{
				// If no handler is attached to GetPrarm, Invoke on the null event throws
				// NullReferenceException, which is only written to debug output.
				buff[0] = cmdNum;
                GetPrarm.Invoke(this, new MyEventArgs(buff));
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.ToString());
			}
		}

		/// <summary>
		/// Repacks the whole buffer from the current controls on each click, sends input 0's block
		/// (tx bytes 0 to 9) through SetTuner, and disables button_search1 beforehand.
		/// </summary>
		private void button_search_Click(object sender, System.EventArgs e)
		{
			byte cmdlen = 10;
			byte[] buff = new byte[cmdlen];
			byte count = 0;
			byte[] temp = new byte[30];
			button_search1.Enabled = false;
			temp = CM3BISSdes_Tx();
			for (int i = 0; i < cmdlen; i++)
			{
				buff[i] = temp[i + count * cmdlen];
			}
			SetTuner.Invoke(this, new MyEventArgs(buff));
		}

		/// <summary>
		/// Same as button_search_Click for input 1, disabling button_search2.
		/// </summary>
		private void button_search1_Click(object sender, System.EventArgs e)
		{
			byte cmdlen = 10;
			byte[] buff = new byte[cmdlen];
			byte count = 1;
			byte[] temp = new byte[30];
			button_search2.Enabled = false;
			temp = CM3BISSdes_Tx();
			for (int i = 0; i < cmdlen; i++)
			{
				// count picks the block at offset count * 10, so count 1 copies tx bytes 10 to 19,
				// which are bytes 17 to 26 of the packed buffer.
				buff[i] = temp[i + count * cmdlen];
			}
            SetTuner.Invoke(this, new MyEventArgs(buff));
		}

		/// <summary>
		/// Same as button_search_Click for input 2 (tx bytes 20 to 29), disabling button_search3.
		/// </summary>
		private void button_search2_Click(object sender, System.EventArgs e)
		{
			byte cmdlen = 10;
			byte[] buff = new byte[cmdlen];
			byte count = 2;
			byte[] temp = new byte[30];
			button_search3.Enabled = false;
			temp = CM3BISSdes_Tx();
			for (int i = 0; i < cmdlen; i++)
			{
				buff[i] = temp[i + count * cmdlen];
			}
            SetTuner.Invoke(this, new MyEventArgs(buff));
		}
        #endregion
	}
}
