/*
 * Loads a NIT, or a BAT through the protected constructor, from its packets into editable state
 * and rebuilds the table from that state on OK. The constructor splits the first descriptor loop
 * into a name descriptor and passthrough bytes, and splits each stream loop entry into ids, one
 * delivery descriptor and passthrough bytes. Entries live in the entries list and in listBoxTS at
 * the same indexes. The loading flag keeps the handlers from treating the form's own control
 * updates as edits. Only entries marked changed have their delivery descriptor re-serialized; all
 * others are written back with their original bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DVB.TS;
using DVB.TS.table.BAT;
using DVB.TS.table.descriptor;
using DVB.TS.table.NIT;
using GarviRix;
using PrinoTor;

namespace wfControl
{
    /// <summary>
    /// Edits an output's NIT: version, network name and the transport stream loop, each entry
    /// with its delivery system descriptor (DVB-C, DVB-S, or DVB-T2 through PrinoTor) in a property
    /// grid. Other descriptors stay as they are. The network id is the output's and is only shown.
    /// ts holds the NIT packets, after OK the edited ones.
    /// </summary>
    public partial class FormEditNIT : Form
    {
        public byte[] ts;
        private bool isBAT;
        private bool loading;
        private ClsDescriptor.ClsNameDescriptor name;
        /// <summary>
        /// Every descriptor from the first loop except the first name descriptor, concatenated in
        /// their original order and written back unchanged after the name.
        /// </summary>
        private byte[] otherDescriptors = new byte[0];
        private List<TsEntry> entries = new List<TsEntry>();

        /// <summary>
        /// One stream loop entry. grid is created lazily from delivery the first time the entry is
        /// shown, and changed decides whether OK writes delivery or grid's serialized bytes.
        /// </summary>
        private class TsEntry
        {
            public ushort tsid, onid;
            public byte[] delivery = new byte[0];
            public object grid;
            public bool changed;
            public byte[] others = new byte[0];

            public override string ToString()
            {
                return string.Format("TS ID {0:D}, ON ID {1:D}", tsid, onid);
            }
        }

        public FormEditNIT(string iniPath, byte[] ts) : this(iniPath, ts, false)
        {
        }

        /// <summary>
        /// The public constructor always passes false, so the BAT layout is reached only through
        /// this constructor.
        /// </summary>
        protected FormEditNIT(string iniPath, byte[] ts, bool isBAT)
        {
            InitializeComponent();
            this.isBAT = isBAT;
            this.ts = ts;
            // The title comes from the ini file's Multiplexer section, using a different key for
            // BAT and NIT.
            Text = new DRAMEVAN_ClsIni(iniPath).GetString("Multiplexer", isBAT ? "Output.Menu.EditBAT.Text" : "Output.Menu.EditNIT.Text");
            ushort id;
            byte ver;
            byte[] loop1, loop2;
            if (isBAT)
            {
                ClsBAT bat = new ClsBAT();
                bat.ts = ts;
                id = bat.bouquetID; ver = bat.Ver; loop1 = bat.bouquet_descriptor; loop2 = bat.stream_loop_descriptor;
                labelID.Text = "Bouquet ID";
                // A BAT has no delivery editing, so every descriptor in its entries goes to
                // others.
                labelDelivery.Visible = comboBoxDelivery.Visible = propertyGridDelivery.Visible = false;
            }
            else
            {
                ClsNIT nit = new ClsNIT();
                nit.ts = ts;
                id = nit.networkID; ver = nit.Ver; loop1 = nit.network_descriptor; loop2 = nit.stream_loop_descriptor;
                numID.ReadOnly = true;
            }
            numID.Value = id;
            numVer.Value = ver;
            // The name descriptor tag differs for BAT and NIT, and the same object is reused on OK
            // to serialize the edited name.
            name = new ClsDescriptor.ClsNameDescriptor((byte)(isBAT ? 0x47 : 0x40));
            foreach (byte[] d in Descriptors(loop1))
            {
                // Only the first name descriptor fills the text box; later ones go to
                // otherDescriptors.
                if (d[0] == name.descriptorTag && textBoxName.Text == "")
                {
                    name.Descriptor = d;
                    textBoxName.Text = name.descritptorName;
                }
                else
                    otherDescriptors = Join(otherDescriptors, d);
            }
            // Reads entries by index until the parser returns an empty entry.
            for (int i = 0; ; i++)
            {
                byte[] e;
                ClsTS.parseStreamLoop(loop2, out e, i);
                if (e.Length == 0)
                    break;
                TsEntry entry = new TsEntry();
                // Each entry begins with a six-byte header: TS id, ON id, then two length bytes,
                // which are skipped because the descriptors start at offset 6.
                entry.tsid = (ushort)((e[0] << 8) | e[1]);
                entry.onid = (ushort)((e[2] << 8) | e[3]);
                byte[] loop = new byte[e.Length - 6];
                Array.Copy(e, 6, loop, 0, loop.Length);
                foreach (byte[] d in Descriptors(loop))
                {
                    // Only the first delivery descriptor is kept, with tag 0x43, 0x44, or 0x7F
                    // whose third byte is 0x04; DeliveryObject maps anything that is neither 0x44
                    // nor 0x43 to DVB-T2.
                    if (!isBAT && entry.delivery.Length == 0 && (d[0] == 0x43 || d[0] == 0x44 || (d[0] == 0x7F && d.Length > 2 && d[2] == 0x04)))
                        entry.delivery = d;
                    else
                        entry.others = Join(entry.others, d);
                }
                entries.Add(entry);
                listBoxTS.Items.Add(entry);
            }
            // With no entries, the handler is called directly so the panel starts disabled.
            if (listBoxTS.Items.Count > 0)
                listBoxTS.SelectedIndex = 0;
            else
                listBoxTS_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Lazily yields each descriptor in a loop and stops at the first empty result from the
        /// parser.
        /// </summary>
        private static IEnumerable<byte[]> Descriptors(byte[] loop)
        {
            byte[] d;
            for (int i = 0; ; i++)
            {
                ClsTS.parseProgramInformation(loop, out d, i);
                if (d.Length == 0) yield break;
                yield return d;
            }
        }

        private static byte[] Join(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }

        private TsEntry Current
        {
            get { return listBoxTS.SelectedIndex >= 0 ? entries[listBoxTS.SelectedIndex] : null; }
        }

        /// <summary>
        /// The delivery descriptor as an object for the property grid.
        /// </summary>
        private static object DeliveryObject(byte[] d)
        {
            // Each branch copies the raw bytes into the matching descriptor class. For DVB-T2,
            // fields are copied one by one from the deserialized struct into the grid object's
            // properties.
            if (d[0] == 0x44)
            {
                ClsDescriptor.ClsDVBC_delivery c = new ClsDescriptor.ClsDVBC_delivery();
                c.Desriptor = d;
                return c;
            }
            if (d[0] == 0x43)
            {
                ClsDescriptor.ClsDVBS_delivery s = new ClsDescriptor.ClsDVBS_delivery();
                s.Descriptor = d;
                return s;
            }
            xclDvbSiDeliverySystemDescriptor_DvbT2 t = new xclDvbSiDeliverySystemDescriptor_DvbT2();
            t.mIF_InputByteBuffer = d;
            xclDvbSiDeliverySystemDescriptor_DvbT2.DeliverySsystemDescriptor_DvbT2_t v = t.Deserialize();
            // A length of 4 or less is treated as a header-only descriptor.
            t.OnlyHeaderExist = v.desLen <= 4;
            t.PlpId = v.PlpId;
            t.T2_system_id = v.T2_system_id;
            t.SISOorMISO = v.SISOorMISO;
            t.Bandwidth = v.Bandwidth;
            t.Guard_interval = v.guard_interval;
            t.transmission_mode = v.transmission_mode;
            t.other_frequency_flag = v.other_frequency_flag;
            t.tfs_flag = v.tfs_flag;
            if (v.center_frequency != null) t.center_frequency = v.center_frequency;
            // Each cell becomes a string of the form "cell_id_extension, transporse_frequency".
            t.cell_frequency = v.cell_frequency == null ? new string[0]
                : Array.ConvertAll(v.cell_frequency, c => c.cell_id_extension + ", " + c.transporse_frequency);
            return t;
        }

        /// <summary>
        /// A null grid or an unrecognized type gives an empty array, so choosing None drops the
        /// delivery descriptor on OK.
        /// </summary>
        private static byte[] DeliveryBytes(object o)
        {
            byte[] d = null;
            if (o is ClsDescriptor.ClsDVBC_delivery) d = ((ClsDescriptor.ClsDVBC_delivery)o).Desriptor;
            else if (o is ClsDescriptor.ClsDVBS_delivery) d = ((ClsDescriptor.ClsDVBS_delivery)o).Descriptor;
            else if (o is xclDvbSiDeliverySystemDescriptor_DvbT2) d = ((xclDvbSiDeliverySystemDescriptor_DvbT2)o).mIF_OutputByteBuffer;
            return d ?? new byte[0];
        }

        private void listBoxTS_SelectedIndexChanged(object sender, EventArgs e)
        {
            TsEntry entry = Current;
            panelTS.Enabled = entry != null;
            if (entry == null)
                return;
            // Setting comboBoxDelivery.SelectedIndex below raises its change handler, and without
            // this flag that handler would replace the entry's grid with an empty object and mark
            // it changed.
            loading = true;
            numTSID.Value = entry.tsid;
            numONID.Value = entry.onid;
            if (entry.grid == null && entry.delivery.Length > 0)
                entry.grid = DeliveryObject(entry.delivery);
            // The combo index follows the item order None, DVB-C, DVB-S, DVB-T2.
            comboBoxDelivery.SelectedIndex = entry.grid is ClsDescriptor.ClsDVBC_delivery ? 1
                : entry.grid is ClsDescriptor.ClsDVBS_delivery ? 2 : entry.grid != null ? 3 : 0;
            propertyGridDelivery.SelectedObject = entry.grid;
            loading = false;
        }

        private void comboBoxDelivery_SelectedIndexChanged(object sender, EventArgs e)
        {
            TsEntry entry = Current;
            if (loading || entry == null)
                return;
            // A new choice always starts from a fresh, default object, so values entered for the
            // previous type are lost.
            switch (comboBoxDelivery.SelectedIndex)
            {
                case 1:
                    ClsDescriptor.ClsDVBC_delivery c = new ClsDescriptor.ClsDVBC_delivery();
                    c.Add(0);
                    entry.grid = c;
                    break;
                case 2:
                    ClsDescriptor.ClsDVBS_delivery s = new ClsDescriptor.ClsDVBS_delivery();
                    s.Add(0);
                    entry.grid = s;
                    break;
                case 3:
                    entry.grid = new xclDvbSiDeliverySystemDescriptor_DvbT2();
                    break;
                default:
                    entry.grid = null;
                    break;
            }
            entry.changed = true;
            propertyGridDelivery.SelectedObject = entry.grid;
        }

        private void propertyGridDelivery_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (Current != null)
                Current.changed = true;
        }

        /// <summary>
        /// numTSID and numONID share this handler, so both ids are saved whenever either one is
        /// validated.
        /// </summary>
        private void numTSID_Validated(object sender, EventArgs e)
        {
            TsEntry entry = Current;
            if (loading || entry == null)
                return;
            entry.tsid = (ushort)numTSID.Value;
            entry.onid = (ushort)numONID.Value;
            // Putting the entry back into its own slot makes the list box show the updated
            // ToString text.
            listBoxTS.Items[listBoxTS.SelectedIndex] = entry;
        }

        private void buttonAddTS_Click(object sender, EventArgs e)
        {
            // A new entry has TS id 1, the current id from numID as its ON id, and no descriptors
            // until a delivery type is chosen.
            TsEntry entry = new TsEntry();
            entry.tsid = 1;
            entry.onid = (ushort)numID.Value;
            entries.Add(entry);
            listBoxTS.Items.Add(entry);
            listBoxTS.SelectedIndex = listBoxTS.Items.Count - 1;
        }

        private void buttonDelTS_Click(object sender, EventArgs e)
        {
            int i = listBoxTS.SelectedIndex;
            if (i < 0)
                return;
            entries.RemoveAt(i);
            listBoxTS.Items.RemoveAt(i);
            // After a delete, the item at the same index is selected, or the last item when the
            // deleted one was last. With no items left the handler is called directly so the panel
            // is disabled.
            listBoxTS.SelectedIndex = Math.Min(i, listBoxTS.Items.Count - 1);
            if (listBoxTS.Items.Count == 0)
                listBoxTS_SelectedIndexChanged(null, null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes with OK, and leaves ts holding the packets rebuilt
            // from the form. A trimmed, empty name leaves out the name descriptor; otherwise the
            // name descriptor is placed first in the loop.
            byte[] loop1 = otherDescriptors;
            if (textBoxName.Text.Trim() != "")
            {
                name.set_name(textBoxName.Text.Trim());
                loop1 = Join(name.Descriptor, loop1);
            }
            byte[] loop2 = new byte[0];
            foreach (TsEntry entry in entries)
            {
                // Unchanged entries keep their original delivery bytes. Entries changed to None
                // contribute only their other descriptors.
                byte[] desc = Join(entry.changed ? DeliveryBytes(entry.grid) : entry.delivery, entry.others);
                // The length goes into 12 bits with the upper four bits set. For example, 300
                // descriptor bytes give 0xF1 and 0x2C.
                byte[] head = { (byte)(entry.tsid >> 8), (byte)entry.tsid, (byte)(entry.onid >> 8), (byte)entry.onid,
                                (byte)(0xF0 | (desc.Length >> 8)), (byte)desc.Length };
                loop2 = Join(loop2, Join(head, desc));
            }
            if (isBAT)
            {
                ClsBAT bat = new ClsBAT();
                bat.exist = true;
                bat.bouquetID = (ushort)numID.Value;
                bat.Ver = (byte)numVer.Value;
                bat.bouquet_descriptor = loop1;
                bat.stream_loop_descriptor = loop2;
                // The serializer's packets replace the packets that were passed in.
                ts = bat.ts;
            }
            else
            {
                ClsNIT nit = new ClsNIT();
                nit.networkID = (ushort)numID.Value;
                nit.Ver = (byte)numVer.Value;
                nit.network_descriptor = loop1;
                nit.stream_loop_descriptor = loop2;
                ts = nit.ts;
            }
        }
    }
}
