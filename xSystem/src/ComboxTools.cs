/*
 * Fills a ComboBox from a string of "value,display" pairs separated by semicolons, builds
 * xcListItem objects and binds them as the data source, so the box shows DisplayText and returns
 * ValueText.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace xSystem
{
	/// <summary>
	/// Fill refers to these property names as strings through DisplayMember and ValueMember, so
	/// renaming them breaks the binding.
	/// </summary>
	public class xcListItem
	{
		private string _DisplayText;

		private string _Value;

		public string DisplayText
		{
			get
			{
				return this._DisplayText;
			}
			set
			{
				this._DisplayText = value;
			}
		}

		public string ValueText
		{
			get
			{
				return this._Value;
			}
			set
			{
				this._Value = value;
			}
		}

		public xcListItem()
		{
		}
	}

	public class ComboxTools
	{
		public ComboxTools()
		{
		}

		public static void Fill(string s, ref System.Windows.Forms.ComboBox cmo)
		{
			try
			{
				s = s.Trim(new char[]
				{
					';'
				});
				// Escaped separators are parked as \r and \n so the splits skip them, then
				// restored without the backslash; e.g. "2,Two\;x" displays "Two;x".
				s = s.Replace("\\;", "\r");
				s = s.Replace("\\,", "\n");
				string[] entries = s.Split(new char[]
				{
					';'
				});
				if (entries.Length > 0)
				{
					checked
					{
						System.Windows.Forms.ComboBox comboBox = cmo;
						comboBox.Items.Clear();
						System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
						int last = entries.Length - 1;
						int i = 0;
						do
						{
							xcListItem value = new xcListItem();
							string[] fields = entries[i].Split(new char[]
							{
								','
							});
							value.ValueText = fields[0].Replace("\r", ";").Replace("\n", ",");
							// An entry without a comma, including an empty input, throws here; the
							// catch shows it in a message box after the list was already cleared.
							value.DisplayText = fields[1].Replace("\r", ";").Replace("\n", ",");
							arrayList.Add(value);
							i++;
						}
						while (i <= last);
						comboBox.DataSource = arrayList;
						comboBox.DisplayMember = "DisplayText";
						comboBox.ValueMember = "ValueText";
						comboBox = null;
					}
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, "Combox_fill");
				ProjectData.ClearProjectError();
			}
		}
	}
}
