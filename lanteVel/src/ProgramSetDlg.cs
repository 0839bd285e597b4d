/*
 * Shows one program's settings in a dialog and reads them back as numbers. A caller assigns
 * ProgramItem. Its setter matches each subitem's Name against localized strings from the
 * lanteVel.Resource resources. It fills the name and PCR boxes, and uses RemoveLable to split the
 * video and audio PID lists into their drop-downs. The PcrPid, VidPid, AudPid and Volumn getters
 * then parse the controls' current contents, so ProgramItem must be set before the PID getters
 * have entries to read.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using System.Reflection;

using lanteVel.lanteVelException;
#endregion

namespace lanteVel {
	public class ProgramSetDlg : System.Windows.Forms.Form {
		public ListViewItem ProgramItem {
			set
			{
				// GetString looks up the current UI culture, so subitem names must match the
				// localized resource values.
				ResourceManager r = new ResourceManager("lanteVel.Resource", Assembly.GetExecutingAssembly());
				foreach(ListViewItem.ListViewSubItem item in value.SubItems)
				{
					if( r.GetString("strProgramName").Equals(item.Name) )
						this.tbPgName.Text = item.Text;
					else if( r.GetString("strPcrPid").Equals(item.Name) )
						this.tbPcrPid.Text = item.Text;
					else if( r.GetString("strVidPid").Equals(item.Name) )
					{
						// Clearing first keeps PIDs from a previously assigned item out of the
						// list.
						this.cbVidPid.Items.Clear();
						try
						{
							this.cbVidPid.Items.AddRange( RemoveLable(item.Text) );
						}
						catch (ArgumentNullException)
						{
							// An empty PID text makes RemoveLable return null, which AddRange
							// rejects; that is reported as a video-PID exception.
							throw new VPIDNullException();
						}

						// Preselecting the first PID gives VidPid a value without user action.
						if( this.cbVidPid.Items.Count != 0 )
							this.cbVidPid.SelectedIndex = 0;
					}
					else if( r.GetString("strAudPid").Equals(item.Name) )
					{
						this.cbAudPid.Items.Clear();
						try
						{
							this.cbAudPid.Items.AddRange( RemoveLable(item.Text) );
						}
						catch (ArgumentNullException)
						{
							throw new APIDNullException();
						}

						if( this.cbAudPid.Items.Count != 0 )
							this.cbAudPid.SelectedIndex = 0;
					}
				}
			}
		}
		
		public ushort PcrPid {
			get
			{
				ushort pcrPid;
				
				try
				{							
					// Text outside 0 to 65535, such as "70000" or "-1", overflows ushort and
					// becomes the PCR-specific exception, while non-numeric text such as "abc"
					// propagates as FormatException.
					pcrPid = Convert.ToUInt16(this.tbPcrPid.Text);
				}
				catch(ArgumentNullException e)
				{
					throw e;
				}
				catch(FormatException e)
				{
					throw e;
				}
				catch(OverflowException)
				{
					throw new PCRPIDOverrideException();
				}

				return pcrPid;
			}
		}
		
		public ushort VidPid {
			get 
			{
				ushort vidPid;
				
				try
				{
					// SelectedItem is one of the strings produced by RemoveLable, parsed the same
					// way as PcrPid.
					vidPid = Convert.ToUInt16(cbVidPid.SelectedItem);
				}
				catch(ArgumentNullException e)
				{
					throw e;
				}
				catch(FormatException e)
				{
					throw e;
				}
				catch(OverflowException)
				{
					throw new VPIDOverrideException();
				}

				return vidPid;
			}
		}

		public ushort AudPid {
			get
			{
				ushort audPid;
				
				try
				{
					audPid = Convert.ToUInt16(cbAudPid.SelectedItem);
				}
				catch(ArgumentNullException e)
				{
					throw e;
				}
				catch(FormatException e)
				{
					throw e;
				}
				catch(OverflowException)
				{
					throw new APIDOverrideException();
				}

				return audPid;
			}
		}

		public ushort Volumn {
			get
			{
				ushort volumn;
				
				try
				{
					// The spinner's decimal value starts at 50 and is converted to ushort.
					volumn = Convert.ToUInt16(this.nudVolumn.Value);				
				}
				catch(OverflowException e)
				{
					throw e;
				}
				
				return volumn;
			}
		}
		
		//컨트롤 데이터 멤버
		private bool nonNumberEntered = false;
		/// <summary>
		/// Set and Cancel carry DialogResult OK and Cancel, so clicking either ends a ShowDialog
		/// call with that result.
		/// </summary>
		private Button Set;
		private Button Cancel;
		private GroupBox ProgramParam;
		private Label PgName;
		private TextBox tbPgName;
		private Label Pcr;
		private TextBox tbPcrPid;
		private Label Vid;
		private ComboBox cbVidPid;
		private Label Aud;
		private ComboBox cbAudPid;
		private Label Vol;
		private NumericUpDown nudVolumn;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;					

		public ProgramSetDlg(){
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramSetDlg));
			this.Set = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.ProgramParam = new System.Windows.Forms.GroupBox();
			this.PgName = new System.Windows.Forms.Label();
			this.tbPgName = new System.Windows.Forms.TextBox();
			this.Pcr = new System.Windows.Forms.Label();
			this.tbPcrPid = new System.Windows.Forms.TextBox();
			this.Vid = new System.Windows.Forms.Label();
			this.cbVidPid = new System.Windows.Forms.ComboBox();
			this.Aud = new System.Windows.Forms.Label();
			this.cbAudPid = new System.Windows.Forms.ComboBox();
			this.Vol = new System.Windows.Forms.Label();
			this.nudVolumn = new System.Windows.Forms.NumericUpDown();
			this.ProgramParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudVolumn)).BeginInit();
			this.SuspendLayout();
			// 
			// Set
			// 
			resources.ApplyResources(this.Set, "Set");
			this.Set.BackColor = System.Drawing.SystemColors.Control;
			this.Set.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Set.ForeColor = System.Drawing.Color.Gray;
			this.Set.Name = "Set";
			this.Set.UseVisualStyleBackColor = true;
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.ForeColor = System.Drawing.Color.Gray;
			this.Cancel.Name = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// ProgramParam
			// 
			this.ProgramParam.Controls.Add(this.PgName);
			this.ProgramParam.Controls.Add(this.tbPgName);
			this.ProgramParam.Controls.Add(this.Pcr);
			this.ProgramParam.Controls.Add(this.tbPcrPid);
			this.ProgramParam.Controls.Add(this.Vid);
			this.ProgramParam.Controls.Add(this.cbVidPid);
			this.ProgramParam.Controls.Add(this.Aud);
			this.ProgramParam.Controls.Add(this.cbAudPid);
			this.ProgramParam.Controls.Add(this.Vol);
			this.ProgramParam.Controls.Add(this.nudVolumn);
			resources.ApplyResources(this.ProgramParam, "ProgramParam");
			this.ProgramParam.Name = "ProgramParam";
			this.ProgramParam.TabStop = false;
			// 
			// PgName
			// 
			resources.ApplyResources(this.PgName, "PgName");
			this.PgName.ForeColor = System.Drawing.Color.Black;
			this.PgName.Name = "PgName";
			// 
			// tbPgName
			// 
			resources.ApplyResources(this.tbPgName, "tbPgName");
			this.tbPgName.Name = "tbPgName";
			this.tbPgName.ReadOnly = true;
			// 
			// Pcr
			// 
			resources.ApplyResources(this.Pcr, "Pcr");
			this.Pcr.ForeColor = System.Drawing.Color.Black;
			this.Pcr.Name = "Pcr";
			// 
			// tbPcrPid
			// 
			resources.ApplyResources(this.tbPcrPid, "tbPcrPid");
			this.tbPcrPid.Name = "tbPcrPid";
			this.tbPcrPid.ReadOnly = true;
			// 
			// Vid
			// 
			resources.ApplyResources(this.Vid, "Vid");
			this.Vid.ForeColor = System.Drawing.Color.Black;
			this.Vid.Name = "Vid";
			// 
			// cbVidPid
			// 
			this.cbVidPid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbVidPid, "cbVidPid");
			this.cbVidPid.FormattingEnabled = true;
			this.cbVidPid.Name = "cbVidPid";
			// 
			// Aud
			// 
			resources.ApplyResources(this.Aud, "Aud");
			this.Aud.ForeColor = System.Drawing.Color.Black;
			this.Aud.Name = "Aud";
			// 
			// cbAudPid
			// 
			this.cbAudPid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbAudPid, "cbAudPid");
			this.cbAudPid.FormattingEnabled = true;
			this.cbAudPid.Name = "cbAudPid";
			// 
			// Vol
			// 
			resources.ApplyResources(this.Vol, "Vol");
			this.Vol.ForeColor = System.Drawing.Color.Black;
			this.Vol.Name = "Vol";
			// 
			// nudVolumn
			// 
			resources.ApplyResources(this.nudVolumn, "nudVolumn");
			this.nudVolumn.Name = "nudVolumn";
			this.nudVolumn.Value = new decimal(new int[] {
									50,
									0,
									0,
									0});
			// 
			// ProgramSetDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.ProgramParam);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.Set);
			this.ForeColor = System.Drawing.Color.Transparent;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgramSetDlg";
			this.Opacity = 0.9;
			this.ShowInTaskbar = false;
			this.ProgramParam.ResumeLayout(false);
			this.ProgramParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudVolumn)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Splits text on '&amp;', e.g. "100&amp;200" gives {"100","200"} and "100&amp;" gives
		/// {"100"}; an empty string returns null. The eight-slot working array is trimmed to the
		/// count found.
		/// </summary>
		private string[] RemoveLable(string str)
		{
			string[] lableRemoved = null;
			int i;
			int startIndex;
			int endIndex;

			if ( str.Equals(string.Empty) )
				return null;
			else
				lableRemoved = new string[8];
			
			endIndex = startIndex = i = 0;
			
			if( (endIndex = str.IndexOf('&', startIndex)) != -1 )
			{
				do{
					lableRemoved[i] = str.Substring(startIndex, endIndex - startIndex);
					++i;
					startIndex = endIndex + 1;
				} while ( (endIndex = str.IndexOf('&', startIndex)) != -1 );
			}

			// The tail after the last '&' is added only when non-empty, so a trailing '&' adds no
			// empty piece.
			if ( startIndex != str.Length )
			{
				lableRemoved[i] = str.Substring(startIndex, str.Length - startIndex);
				++i;
			}

			Array.Resize<string>(ref lableRemoved, i);
			return lableRemoved;
		}
	}
}
