/*
 * Fills three per-channel key grids from a parsed transport stream and lets the user edit their
 * key cells in place. RefreshTs picks a grid by chindex, empties it and adds one row per
 * elementary stream with program name, service id, PID, a stream-type label and the key saved for
 * that PID in TCH[chindex].plist. When the current cell moves to a column headed "SW" or "ESW", a
 * rich text box is laid over that cell and loaded with its text, and the text is mirrored into a
 * per-grid byte buffer. The key and mouse handlers then overwrite that buffer one character at a
 * time, stepping over '-' separators, and the Validating handlers copy the box text back to the
 * cell at IndexRows/IndexCells. Those two indices are shared by all three grids, so whichever
 * grid's CurrentCellChanged ran last decides where a write-back lands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TS.Parse;
using wfDvbBISSe;

namespace CM3.BISSdes
{
	public partial class CM3BISSdes_UserControl : UserControl
	{
		/// <summary>
		/// chindex 0, 1 and 2 select dataGridView1, 2 and 3; any other value changes nothing. Rows
		/// are removed one at a time from index 0 until the count reaches zero, and then one row is
		/// added per stream, not per program, so a program with three streams gives three rows
		/// sharing its name and sid.
		/// </summary>
		private void RefreshTs(ClsParseTS ts, byte chindex)
		{
			int i, j;
			if (chindex == 0)//通道1
			{
				while (dataGridView1.Rows.Count != 0) dataGridView1.Rows.RemoveAt(0);

				// The program and stream counts come from the parsed table, and the program and
				// stream arrays are indexed up to those counts.
				for (i = 0; i < ts.plist.number; i++)
				{
					for (j = 0; j < ts.plist.program[i].stream_num; j++)
					{
						// Rows.Add returns the new row's index, and because the grid was emptied
						// first this equals the number of streams already listed (the third stream
						// overall gets 2), so cell 0 numbers rows from zero.
						int NewRowIndex = dataGridView1.Rows.Add();
						dataGridView1.Rows[NewRowIndex].Cells[0].Value = NewRowIndex;
						dataGridView1.Rows[NewRowIndex].Cells[1].Value = ts.plist.program[i].name;
						dataGridView1.Rows[NewRowIndex].Cells[2].Value = ts.plist.program[i].sid;
						dataGridView1.Rows[NewRowIndex].Cells[3].Value = ts.plist.program[i].stream[j].pid;
						// The raw stream type is cast to Video_Audio_TYPE; any value without a
						// case below, including types the enum does not name, shows "unknown". 视频
						// marks video labels and 音频 audio labels.
						switch ((Video_Audio_TYPE)ts.plist.program[i].stream[j].type)
						{
							case Video_Audio_TYPE.VIDEO_MPEG1:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "视频MPEG1";
								break;
							case Video_Audio_TYPE.VIDEO_MPEG2:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "视频MPEG2";
								break;
							case Video_Audio_TYPE.VIDEO_MPEG4:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "视频MPEG4";
								break;
							case Video_Audio_TYPE.VIDEO_H264:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "视频H264";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG1:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "音频MPEG1";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG2:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "音频MPEG2";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG4:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "音频MPEG4";
								break;
							case Video_Audio_TYPE.AUDIO_AAC:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "音频AAC";
								break;

							case Video_Audio_TYPE.VIDEO_AVS:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "视频AVS";
								break;
							case Video_Audio_TYPE.VIDEO_AVSPLUS:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "视频AVS+";
								break;
							case Video_Audio_TYPE.VIDEO_VC1:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "视频VC1";
								break;
							case Video_Audio_TYPE.AUDIO_AC3:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "音频AC3";
								break;
							case Video_Audio_TYPE.AUDIO_DRA:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "音频DRA";
								break;

							default:
								dataGridView1.Rows[NewRowIndex].Cells[4].Value = "unknown";

								break;

						}

						// A stream with no stored key shows the all-zero key.
						dataGridView1.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
						// Any exception while reading TCH or inside byteTOstring lands in the
						// catch, which leaves the default text in the key cell instead of failing
						// the whole refresh.
						try
						{
							// The stored key is looked up by PID in this channel's saved list.
							if ((TCH[chindex].plist != null) && (TCH[chindex].plist.Length > 0))
							{
								// Linear scan of the saved list: the first entry whose pid matches
								// is handed to byteTOstring with the channel and the new row
								// index, and the break stops the scan, so if the list holds a PID
								// twice only the first key is shown.
								for (int n = 0; n < TCH[chindex].plist.Length; n++)
								{
									if (TCH[chindex].plist[n].pid == ts.plist.program[i].stream[j].pid)
									{
										byteTOstring(chindex, NewRowIndex,TCH[chindex].plist[n].Key);
										break;
									}
									else
									{
										// Runs for each non-matching entry before a match; it only
										// rewrites the default already set above.
										dataGridView1.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
									}
								}
							}
						}
						catch
						{
							// Keeps the row listed with the default key text when the lookup
							// throws.
							dataGridView1.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
						}
					}
				}
			}
			else if (chindex == 1)//通道2
			{
				while (dataGridView2.Rows.Count != 0) dataGridView2.Rows.RemoveAt(0);

				// Same steps as channel 1, applied to dataGridView2 and TCH[1].
				for (i = 0; i < ts.plist.number; i++)
				{
					for (j = 0; j < ts.plist.program[i].stream_num; j++)
					{
						// The grid was cleared above, so the first stream gets row index 0 and
						// each later one the next number.
						int NewRowIndex = dataGridView2.Rows.Add();
						dataGridView2.Rows[NewRowIndex].Cells[0].Value = NewRowIndex;
						dataGridView2.Rows[NewRowIndex].Cells[1].Value = ts.plist.program[i].name;
						dataGridView2.Rows[NewRowIndex].Cells[2].Value = ts.plist.program[i].sid;
						dataGridView2.Rows[NewRowIndex].Cells[3].Value = ts.plist.program[i].stream[j].pid;
						// Unlisted type values fall to "unknown", as for channel 1.
						switch ((Video_Audio_TYPE)ts.plist.program[i].stream[j].type)
						{
							case Video_Audio_TYPE.VIDEO_MPEG1:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "视频MPEG1";
								break;
							case Video_Audio_TYPE.VIDEO_MPEG2:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "视频MPEG2";
								break;
							case Video_Audio_TYPE.VIDEO_MPEG4:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "视频MPEG4";
								break;
							case Video_Audio_TYPE.VIDEO_H264:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "视频H264";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG1:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "音频MPEG1";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG2:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "音频MPEG2";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG4:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "音频MPEG4";
								break;
							case Video_Audio_TYPE.AUDIO_AAC:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "音频AAC";
								break;
							case Video_Audio_TYPE.VIDEO_AVS:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "视频AVS";
								break;
							case Video_Audio_TYPE.VIDEO_AVSPLUS:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "视频AVS+";
								break;
							case Video_Audio_TYPE.VIDEO_VC1:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "视频VC1";
								break;
							case Video_Audio_TYPE.AUDIO_AC3:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "音频AC3";
								break;
							case Video_Audio_TYPE.AUDIO_DRA:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "音频DRA";
								break;

							default:
								dataGridView2.Rows[NewRowIndex].Cells[4].Value = "unknown";

								break;

						}
						// Default key text, replaced only if a saved entry has the same PID.
						dataGridView2.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
						try
						{
							// A null or empty saved list skips the lookup and leaves the default.
							if ((TCH[chindex].plist != null) && (TCH[chindex].plist.Length > 0))
							{
								for (int n = 0; n < TCH[chindex].plist.Length; n++)
								{
									if (TCH[chindex].plist[n].pid == ts.plist.program[i].stream[j].pid)
									{
										// The first match wins and ends the scan.
										byteTOstring(chindex, NewRowIndex, TCH[chindex].plist[n].Key);
										break;
									}
									else
									{
										dataGridView2.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
									}
								}
							}
						}
						catch
						{
							// Any failure during lookup or formatting leaves the default key text.
							dataGridView2.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
						}
					}
				}
			}
			else if (chindex == 2)//通道3
			{
				while (dataGridView3.Rows.Count != 0) dataGridView3.Rows.RemoveAt(0);

				// Same steps as channel 1, applied to dataGridView3 and TCH[2].
				for (i = 0; i < ts.plist.number; i++)
				{
					for (j = 0; j < ts.plist.program[i].stream_num; j++)
					{

						// Row indices restart at 0 after the grid is emptied.
						int NewRowIndex = dataGridView3.Rows.Add();
						dataGridView3.Rows[NewRowIndex].Cells[0].Value = NewRowIndex;
						dataGridView3.Rows[NewRowIndex].Cells[1].Value = ts.plist.program[i].name;
						dataGridView3.Rows[NewRowIndex].Cells[2].Value = ts.plist.program[i].sid;
						dataGridView3.Rows[NewRowIndex].Cells[3].Value = ts.plist.program[i].stream[j].pid;
						// Unlisted type values fall to "unknown", as for the other channels.
						switch ((Video_Audio_TYPE)ts.plist.program[i].stream[j].type)
						{
							case Video_Audio_TYPE.VIDEO_MPEG1:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "视频MPEG1";
								break;
							case Video_Audio_TYPE.VIDEO_MPEG2:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "视频MPEG2";
								break;
							case Video_Audio_TYPE.VIDEO_MPEG4:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "视频MPEG4";
								break;
							case Video_Audio_TYPE.VIDEO_H264:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "视频H264";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG1:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "音频MPEG1";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG2:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "音频MPEG2";
								break;
							case Video_Audio_TYPE.AUDIO_MPEG4:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "音频MPEG4";
								break;
							case Video_Audio_TYPE.AUDIO_AAC:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "音频AAC";
								break;
							case Video_Audio_TYPE.VIDEO_AVS:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "视频AVS";
								break;
							case Video_Audio_TYPE.VIDEO_AVSPLUS:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "视频AVS+";
								break;
							case Video_Audio_TYPE.VIDEO_VC1:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "视频VC1";
								break;
							case Video_Audio_TYPE.AUDIO_AC3:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "音频AC3";
								break;
							case Video_Audio_TYPE.AUDIO_DRA:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "音频DRA";
								break;

							default:
								dataGridView3.Rows[NewRowIndex].Cells[4].Value = "unknown";

								break;

						}
						// Default key text, replaced only by a PID match below.
						dataGridView3.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
						try
						{
							// A null or empty saved list skips the lookup.
							if ((TCH[chindex].plist != null) && (TCH[chindex].plist.Length > 0))
							{
								for (int n = 0; n < TCH[chindex].plist.Length; n++)
								{
									if (TCH[chindex].plist[n].pid == ts.plist.program[i].stream[j].pid)
									{
										// The first saved entry with this PID is formatted into
										// the row; later duplicates are ignored.
										byteTOstring(chindex, NewRowIndex, TCH[chindex].plist[n].Key);
										break;
									}
									else
									{
										dataGridView3.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
									}
								}
							}
						}
						catch
						{
							// Any failure during lookup or formatting leaves the default key text.
							dataGridView3.Rows[NewRowIndex].Cells[5].Value = "00-00-00-00-00-00-00-00";
						}
					}
				}
			}
		}


		#region//加解密部分控件

		/// <summary>
		/// The box is hidden and shrunk to zero width first, so moving to any column other than SW
		/// or ESW leaves no editor showing. It is reopened only when the new cell's column header
		/// text equals "SW" or "ESW" exactly.
		/// </summary>
		private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
		{
			richTextBox_buf1.Visible = false;
			richTextBox_buf1.Width = 0;

			// An exception anywhere below, for instance when there is no current cell, is
			// swallowed by the empty catch and the editor stays hidden.
			try
			{

				if (dataGridView1.Rows.Count != 0)
				{
					if ((dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].HeaderText == "SW") || (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].HeaderText == "ESW"))
					{
						// Records the cell the Validating handler will write back to; these fields
						// are shared with the other two grids.
						IndexRows = dataGridView1.CurrentCell.RowIndex;
						IndexCells = dataGridView1.CurrentCell.ColumnIndex;
						// The box is placed on the cell's visible rectangle (the true argument
						// clips it to the shown part of the cell) and made 2 pixels narrower and
						// shorter so it sits inside the cell. Each of the four lines asks the grid
						// for the rectangle again.
						richTextBox_buf1.Left = this.dataGridView1.GetCellDisplayRectangle(this.dataGridView1.CurrentCell.ColumnIndex,
                            this.dataGridView1.CurrentCell.RowIndex, true).Left;
						richTextBox_buf1.Top = this.dataGridView1.GetCellDisplayRectangle(this.dataGridView1.CurrentCell.ColumnIndex,
                            this.dataGridView1.CurrentCell.RowIndex, true).Top;
						richTextBox_buf1.Width = this.dataGridView1.GetCellDisplayRectangle(this.dataGridView1.CurrentCell.ColumnIndex,
                            this.dataGridView1.CurrentCell.RowIndex, true).Width-2;
						richTextBox_buf1.Height = this.dataGridView1.GetCellDisplayRectangle(this.dataGridView1.CurrentCell.ColumnIndex,
                            this.dataGridView1.CurrentCell.RowIndex, true).Height-2;

						// Convert.ToString turns a null cell value into an empty string, which
						// gives an empty buffer.
						string str_buf = System.Convert.ToString(dataGridView1.CurrentCell.Value);
						richTextBox_buf1.Text = str_buf;

						richTextBox_buf1.Visible = true;

						// Each character is cast to a byte, so byte_buf1[i] holds the low 8 bits
						// of Text[i]; for hex digits and '-' this is the plain character code, and
						// the caret handlers index this buffer by caret position on that basis.
						char[] character0;
						character0 = new char[richTextBox_buf1.Text.Length];
						richTextBox_buf1.Text.ToCharArray().CopyTo(character0, 0);
						byte_buf1 = new byte[richTextBox_buf1.Text.Length];
						for (int i = 0; i < byte_buf1.Length; i++)
						{
							byte_buf1[i] = (byte)character0[i];
						}

					}
				}

			}
			catch
			{
			}

		}
		/// <summary>
		/// Grid 2 version of dataGridView1_CurrentCellChanged, feeding richTextBox_buf2 and
		/// byte_buf2 and overwriting the shared IndexRows/IndexCells.
		/// </summary>
		private void dataGridView2_CurrentCellChanged(object sender, EventArgs e)
		{
			richTextBox_buf2.Visible = false;
			richTextBox_buf2.Width = 0;

			try
			{

				if (dataGridView2.Rows.Count != 0)
				{
					if ((dataGridView2.Columns[dataGridView2.CurrentCell.ColumnIndex].HeaderText == "SW") || (dataGridView2.Columns[dataGridView2.CurrentCell.ColumnIndex].HeaderText == "ESW"))
					{
						IndexRows = dataGridView2.CurrentCell.RowIndex;
						IndexCells = dataGridView2.CurrentCell.ColumnIndex;
						richTextBox_buf2.Left = this.dataGridView2.GetCellDisplayRectangle(this.dataGridView2.CurrentCell.ColumnIndex,
                            this.dataGridView2.CurrentCell.RowIndex, true).Left;
						richTextBox_buf2.Top = this.dataGridView2.GetCellDisplayRectangle(this.dataGridView2.CurrentCell.ColumnIndex,
                            this.dataGridView2.CurrentCell.RowIndex, true).Top;
						richTextBox_buf2.Width = this.dataGridView2.GetCellDisplayRectangle(this.dataGridView2.CurrentCell.ColumnIndex,
                            this.dataGridView2.CurrentCell.RowIndex, true).Width-2;
						richTextBox_buf2.Height = this.dataGridView2.GetCellDisplayRectangle(this.dataGridView2.CurrentCell.ColumnIndex,
                            this.dataGridView2.CurrentCell.RowIndex, true).Height-2;

						// A null cell value becomes an empty string here, giving an empty buffer.
						string str_buf = System.Convert.ToString(dataGridView2.CurrentCell.Value);
						richTextBox_buf2.Text = str_buf;
						richTextBox_buf2.Visible = true;

						char[] character0;
						character0 = new char[richTextBox_buf2.Text.Length];
						richTextBox_buf2.Text.ToCharArray().CopyTo(character0, 0);
						byte_buf2 = new byte[richTextBox_buf2.Text.Length];
						for (int i = 0; i < byte_buf2.Length; i++)
						{
							byte_buf2[i] = (byte)character0[i];
						}
					}
				}

			}
			catch
			{
			}
		}
		/// <summary>
		/// Grid 3 version, feeding richTextBox_buf3 and byte_buf3 and overwriting the shared
		/// IndexRows/IndexCells.
		/// </summary>
		private void dataGridView3_CurrentCellChanged(object sender, EventArgs e)
		{
			richTextBox_buf3.Visible = false;
			richTextBox_buf3.Width = 0;

			try
			{

				if (dataGridView3.Rows.Count != 0)
				{
					if ((dataGridView3.Columns[dataGridView3.CurrentCell.ColumnIndex].HeaderText == "SW") || (dataGridView3.Columns[dataGridView3.CurrentCell.ColumnIndex].HeaderText == "ESW"))
					{
						IndexRows = dataGridView3.CurrentCell.RowIndex;
						IndexCells = dataGridView3.CurrentCell.ColumnIndex;

						richTextBox_buf3.Left = this.dataGridView3.GetCellDisplayRectangle(this.dataGridView3.CurrentCell.ColumnIndex,
                            this.dataGridView3.CurrentCell.RowIndex, true).Left;
						richTextBox_buf3.Top = this.dataGridView3.GetCellDisplayRectangle(this.dataGridView3.CurrentCell.ColumnIndex,
                            this.dataGridView3.CurrentCell.RowIndex, true).Top;
						richTextBox_buf3.Width = this.dataGridView3.GetCellDisplayRectangle(this.dataGridView3.CurrentCell.ColumnIndex,
                            this.dataGridView3.CurrentCell.RowIndex, true).Width-2;
						richTextBox_buf3.Height = this.dataGridView3.GetCellDisplayRectangle(this.dataGridView3.CurrentCell.ColumnIndex,
                            this.dataGridView3.CurrentCell.RowIndex, true).Height-2;

						string str_buf = System.Convert.ToString(dataGridView3.CurrentCell.Value);
						richTextBox_buf3.Text = str_buf;
						richTextBox_buf3.Visible = true;

						// Byte-per-character copy, so buffer positions line up with caret
						// positions.
						char[] character0;
						character0 = new char[richTextBox_buf3.Text.Length];
						richTextBox_buf3.Text.ToCharArray().CopyTo(character0, 0);
						byte_buf3 = new byte[richTextBox_buf3.Text.Length];
						for (int i = 0; i < byte_buf3.Length; i++)
						{
							byte_buf3[i] = (byte)character0[i];
						}
					}
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies the overlay's text into the cell last recorded by any grid's CurrentCellChanged;
		/// it checks only that this grid has rows, not that the recorded cell belongs to it.
		/// </summary>
		private void textBox1_Validating1(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count != 0)
				dataGridView1.Rows[IndexRows].Cells[IndexCells].Value = richTextBox_buf1.Text;
		}
		/// <summary>
		/// Grid 2 write-back through the same shared row and column indices.
		/// </summary>
		private void textBox1_Validating2(object sender, EventArgs e)
		{
			if (dataGridView2.Rows.Count != 0)
				dataGridView2.Rows[IndexRows].Cells[IndexCells].Value = richTextBox_buf2.Text;
		}
		/// <summary>
		/// Grid 3 write-back through the same shared row and column indices.
		/// </summary>
		private void textBox1_Validating3(object sender, EventArgs e)
		{
			if (dataGridView3.Rows.Count != 0)
				dataGridView3.Rows[IndexRows].Cells[IndexCells].Value = richTextBox_buf3.Text;
		}


		/// <summary>
		/// Keeps the caret on a character that can be overwritten. A click past the end is pulled
		/// back to the last character, and a click on a '-' (0x2d) moves one to the left. With
		/// "12-34", a click at 2 lands on 1, and a click at 5 lands on 4.
		/// </summary>
		private void richTextBox_buf_MouseClick1(object sender, MouseEventArgs e)
		{
			richTextBox_buf1.Focus();
			int index = richTextBox_buf1.SelectionStart;
			if (index >= byte_buf1.Length) index = byte_buf1.Length - 1;
			else if ((byte_buf1[index] == 0x2d) && (index > 0)) index--;
			richTextBox_buf1.SelectionStart = index;
		}

		/// <summary>
		/// Backspace and Delete are swallowed so the text length never changes and byte_buf1 stays
		/// aligned with Text. The arrow keys move the caret by one and jump over a '-' separator;
		/// with "12-34", Right from 1 goes to 2, which is '-', so it ends at 3, and Left from 3
		/// ends at 1. Setting Handled stops the box from moving the caret a second time.
		/// </summary>
		private void richTextBox_buf_KeyDown1(object sender, KeyEventArgs e)
		{
			if (((e.KeyCode & Keys.Back) == Keys.Back) && ((e.KeyValue == 8) || (e.KeyValue == 0x2E)))//backspace or delete
			{
				e.Handled = true;
			}
			else if ((e.KeyValue == 0x27) && ((e.KeyCode & Keys.Next) == Keys.Next))//right
			{
				if (richTextBox_buf1.SelectionStart < richTextBox_buf1.Text.Length)
				{
					int index = richTextBox_buf1.SelectionStart;
					index++;
					// The length minus 1 bound means a '-' is skipped only when a character
					// follows it. From the last character, Right moves the caret to the end of the
					// text, where the KeyPress handlers no longer write.
					if ((index < richTextBox_buf1.Text.Length - 1) && (byte_buf1[index] == 0x2d)) index++;
					richTextBox_buf1.SelectionStart = index;
					e.Handled = true;
				}
			}
			else if ((e.KeyValue == 0x25) && ((e.KeyCode & Keys.Prior) == Keys.Prior))//left
			{
				if (richTextBox_buf1.SelectionStart > 0)
				{
					int index = richTextBox_buf1.SelectionStart;
					index--;
					// A '-' at index 0 is not skipped, since nothing lies to its left.
					if ((index > 0) && (byte_buf1[index] == 0x2d)) index--;
					richTextBox_buf1.SelectionStart = index;
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Grid 2 version of the caret rules in richTextBox_buf_KeyDown1, reading byte_buf2.
		/// </summary>
		private void richTextBox_buf_KeyDown2(object sender, KeyEventArgs e)
		{
			if (((e.KeyCode & Keys.Back) == Keys.Back) && ((e.KeyValue == 8) || (e.KeyValue == 0x2E)))//backspace or delete
			{
				e.Handled = true;
			}
			else if ((e.KeyValue == 0x27) && ((e.KeyCode & Keys.Next) == Keys.Next))//right
			{
				if (richTextBox_buf2.SelectionStart < richTextBox_buf2.Text.Length)
				{
					int index = richTextBox_buf2.SelectionStart;
					index++;
					// Skips a '-' only when another character follows it.
					if ((index < richTextBox_buf2.Text.Length - 1) && (byte_buf2[index] == 0x2d)) index++;
					richTextBox_buf2.SelectionStart = index;
					e.Handled = true;
				}
			}
			else if ((e.KeyValue == 0x25) && ((e.KeyCode & Keys.Prior) == Keys.Prior))//left
			{
				if (richTextBox_buf2.SelectionStart > 0)
				{
					int index = richTextBox_buf2.SelectionStart;
					index--;
					// Steps left over a '-' unless it is the first character.
					if ((index > 0) && (byte_buf2[index] == 0x2d)) index--;
					richTextBox_buf2.SelectionStart = index;
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Grid 3 version of the caret rules, reading byte_buf3.
		/// </summary>
		private void richTextBox_buf_KeyDown3(object sender, KeyEventArgs e)
		{
			if (((e.KeyCode & Keys.Back) == Keys.Back) && ((e.KeyValue == 8) || (e.KeyValue == 0x2E)))//backspace or delete
			{
				e.Handled = true;
			}
			else if ((e.KeyValue == 0x27) && ((e.KeyCode & Keys.Next) == Keys.Next))//right
			{
				if (richTextBox_buf3.SelectionStart < richTextBox_buf3.Text.Length)
				{
					int index = richTextBox_buf3.SelectionStart;
					index++;
					// Skips a '-' only when another character follows it.
					if ((index < richTextBox_buf3.Text.Length - 1) && (byte_buf3[index] == 0x2d)) index++;
					richTextBox_buf3.SelectionStart = index;
					e.Handled = true;
				}
			}
			else if ((e.KeyValue == 0x25) && ((e.KeyCode & Keys.Prior) == Keys.Prior))//left
			{
				if (richTextBox_buf3.SelectionStart > 0)
				{
					int index = richTextBox_buf3.SelectionStart;
					index--;
					// Steps left over a '-' unless it is the first character.
					if ((index > 0) && (byte_buf3[index] == 0x2d)) index--;
					richTextBox_buf3.SelectionStart = index;
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Keeps the overlay box's font and text colour in step with the user control's.
		/// </summary>
		private void HexTextBox_FontChanged1(object sender, EventArgs e)
		{
			richTextBox_buf1.Font = this.Font;
		}

		private void HexTextBox_ForeColorChanged1(object sender, EventArgs e)
		{
			richTextBox_buf1.ForeColor = this.ForeColor;
		}
		/// <summary>
		/// Grid 2 overlay follows the control's font.
		/// </summary>
		private void HexTextBox_FontChanged2(object sender, EventArgs e)
		{
			richTextBox_buf2.Font = this.Font;
		}

		/// <summary>
		/// Grid 2 overlay follows the control's text colour.
		/// </summary>
		private void HexTextBox_ForeColorChanged2(object sender, EventArgs e)
		{
			richTextBox_buf2.ForeColor = this.ForeColor;
		}
		/// <summary>
		/// Grid 3 overlay follows the control's font.
		/// </summary>
		private void HexTextBox_FontChanged3(object sender, EventArgs e)
		{
			richTextBox_buf3.Font = this.Font;
		}

		/// <summary>
		/// Grid 3 overlay follows the control's text colour.
		/// </summary>
		private void HexTextBox_ForeColorChanged3(object sender, EventArgs e)
		{
			richTextBox_buf3.ForeColor = this.ForeColor;
		}

		/// <summary>
		/// Overwrite-only editing. InputHEX_KeyPress runs first and may mark the key handled, and a
		/// character is written only if it stays unhandled and the caret is inside the text. The
		/// byte under the caret is replaced unless it is a '-', the whole text is rebuilt from the
		/// buffer with Encoding.Default, and the caret is put back one place further, stepping over
		/// a following '-'. With "12-34", typing 'A' at 1 gives "1A-34" and a caret at 3.
		/// </summary>
		private void richTextBox_buf_KeyPress1(object sender, KeyPressEventArgs e)
		{
			InputHEX_KeyPress(sender, e);
			if (!e.Handled && (richTextBox_buf1.SelectionStart < richTextBox_buf1.Text.Length))
			{
				int index = richTextBox_buf1.SelectionStart;
				if (byte_buf1[index] != 0x2d) byte_buf1[index] = (byte)e.KeyChar;
				richTextBox_buf1.Text = Encoding.Default.GetString(byte_buf1);
				index++;
				if ((index < richTextBox_buf1.Text.Length - 1) && (byte_buf1[index] == 0x2d)) index++;
				// Setting Text resets the caret, so it is placed explicitly after the rebuild.
				richTextBox_buf1.SelectionStart = index;
			}
			// Always set, so the box never inserts the typed character itself and the text length
			// stays fixed.
			e.Handled = true;
		}
		/// <summary>
		/// Grid 2 version of the overwrite rules, writing into byte_buf2.
		/// </summary>
		private void richTextBox_buf_KeyPress2(object sender, KeyPressEventArgs e)
		{
			InputHEX_KeyPress(sender, e);
			if (!e.Handled && (richTextBox_buf2.SelectionStart < richTextBox_buf2.Text.Length))
			{
				int index = richTextBox_buf2.SelectionStart;
				if (byte_buf2[index] != 0x2d) byte_buf2[index] = (byte)e.KeyChar;
				// Rebuilds the whole text from the buffer; the caret is restored just after.
				richTextBox_buf2.Text = Encoding.Default.GetString(byte_buf2);
				index++;
				if ((index < richTextBox_buf2.Text.Length - 1) && (byte_buf2[index] == 0x2d)) index++;
				richTextBox_buf2.SelectionStart = index;
			}
			// Always handled, so the box never inserts the character itself.
			e.Handled = true;
		}
		/// <summary>
		/// Grid 3 version of the overwrite rules, writing into byte_buf3.
		/// </summary>
		private void richTextBox_buf_KeyPress3(object sender, KeyPressEventArgs e)
		{
			InputHEX_KeyPress(sender, e);
			if (!e.Handled && (richTextBox_buf3.SelectionStart < richTextBox_buf3.Text.Length))
			{
				int index = richTextBox_buf3.SelectionStart;
				if (byte_buf3[index] != 0x2d) byte_buf3[index] = (byte)e.KeyChar;
				// Rebuilds the whole text from the buffer; the caret is restored just after.
				richTextBox_buf3.Text = Encoding.Default.GetString(byte_buf3);
				index++;
				if ((index < richTextBox_buf3.Text.Length - 1) && (byte_buf3[index] == 0x2d)) index++;
				richTextBox_buf3.SelectionStart = index;
			}
			// Always handled, so the text length stays fixed.
			e.Handled = true;
		}




		/// <summary>
		/// Grid 2 click rule: the caret is clamped to the last character and moved off a '-'
		/// separator.
		/// </summary>
		private void richTextBox_buf_MouseClick2(object sender, MouseEventArgs e)
		{
			richTextBox_buf2.Focus();
			int index = richTextBox_buf2.SelectionStart;
			if (index >= byte_buf2.Length) index = byte_buf2.Length - 1;
			else if ((byte_buf2[index] == 0x2d) && (index > 0)) index--;
			richTextBox_buf2.SelectionStart = index;
		}

		/// <summary>
		/// Grid 3 click rule: the caret is clamped to the last character and moved off a '-'
		/// separator.
		/// </summary>
		private void richTextBox_buf_MouseClick3(object sender, MouseEventArgs e)
		{
			richTextBox_buf3.Focus();
			int index = richTextBox_buf3.SelectionStart;
			if (index >= byte_buf3.Length) index = byte_buf3.Length - 1;
			else if ((byte_buf3[index] == 0x2d) && (index > 0)) index--;
			richTextBox_buf3.SelectionStart = index;
		}

		#endregion


		#region inject private_data_indicator
		/// <summary>
		/// Keeps textBox_injectdeid1's font and text colour in step with the user control's, as the
		/// overlay boxes do.
		/// </summary>
		private void HexTextBox_FontChanged_InjectedId1(object sender, EventArgs e)
		{
			textBox_injectdeid1.Font = this.Font;
		}

		private void HexTextBox_ForeColorChanged_InjectedId1(object sender, EventArgs e)
		{
			textBox_injectdeid1.ForeColor = this.ForeColor;
		}
		#endregion
	}
}
