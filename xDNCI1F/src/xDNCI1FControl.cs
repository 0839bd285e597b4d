using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TS.Parse;

namespace xDNCI_1F
{
    /// <summary>
    /// The CI tab of a DNCI-1F module: the tuner settings of the module's parameter block and the
    /// programs of its TS, each with the CAM slot that descrambles it. Both requests carry the
    /// whole parameter block (DNCIParam.GetParam) with the edits.
    /// </summary>
    public partial class xDNCI1FControl : UserControl
    {
        /// <summary>"Set tuner": e.msg goes to the module as its new tuner settings.</summary>
        public event xNDCIEvent.RequestPostEventHandler SetTuner;
        /// <summary>"Set": e.msg goes to the module as its new parameters and CAM program lists.</summary>
        public event xNDCIEvent.RequestPostEventHandler SetParam;

        private const string section = "xDNCI1F";
        private xSystemFile file;
        private DNCIParam param;
        private byte[] board;
        private bool ready;

        public xDNCI1FControl()
        {
            InitializeComponent();
            PostBoardData(null, null);
        }

        /// <summary>
        /// The program's ini file (full path); the texts come from its [xDNCI1F] section, keyed by
        /// control name. Set it before PostBoardData.
        /// </summary>
        public string iniFile
        {
            set
            {
                file = new xSystemFile(value);
                foreach (Control c in new Control[] { groupTuner, tunerType, tsSrc, workMode, frequency, symbolRate, bandWidth,
                    modulation, lnbFrequency, f22k, polarity, btTuner, groupProg, btParam, errNote })
                    c.Text = file.GetString(section, c.Name, c.Text);
                foreach (DataGridViewColumn c in progList.Columns)
                    c.HeaderText = file.GetString(section, c.Name, c.HeaderText);
                foreach (ComboBox c in new ComboBox[] { tsSrcVal, workModeVal, modulationVal, f22kVal, polarityVal })
                    SetList(c.Items, c.Name);
                SetList(ciSlot.Items, "ciSlotVal");
            }
        }

        /// <summary>
        /// Shows the module's parameter block and its TS. Without a complete block (empty, cut
        /// short, or the module still initializing) nothing can be edited.
        /// </summary>
        public void PostBoardData(byte[] paramBuffer, byte[] tsBuffer)
        {
            board = paramBuffer ?? new byte[0];
            param = new DNCIParam();
            param.ParseParam(board);
            ready = board.Length > 0 && param.initialized == 0;
            groupTuner.Enabled = groupProg.Enabled = ready;
            errNote.Visible = !ready;
            ShowTuner();
            ClsParseTS ts = new ClsParseTS();
            ts.ts_buf = tsBuffer;
            ShowPrograms(ts);
        }

        /// <summary>The parameter block with the edits, as the host keeps it; a block that can't be edited stays as it came.</summary>
        public byte[] sysParam
        {
            get
            {
                if (!ready)
                    return board;
                ApplyTuner();
                ApplyPrograms();
                return param.GetParam();
            }
        }

        private void SetList(System.Collections.IList items, string key)
        {
            string[] list = file.GetList(section, key);
            if (list == null)
                return;
            items.Clear();
            foreach (string s in list)
                items.Add(s);
        }

        private static void SetIndex(ComboBox c, uint value)
        {
            c.SelectedIndex = value < c.Items.Count ? (int)value : -1;
        }

        private static uint GetIndex(ComboBox c, uint value)
        {
            return c.SelectedIndex < 0 ? value : (uint)c.SelectedIndex;
        }

        private void ShowTuner()
        {
            DNCITuner t = param.tuner;
            string type = ((DNCI_TUNER_e)t.type).ToString();
            tunerTypeVal.Text = file == null ? type : file.GetDictionaryString(section, "tunerTypeVal", t.type.ToString(), type);
            SetIndex(tsSrcVal, param.tsSrc.port);
            SetIndex(workModeVal, t.workMode);
            frequencyVal.Value = t.freq;
            // The DVB-C/T/T2 tuner carries symbol rate and bandwidth in 16 bits.
            symbolRateVal.Maximum = bandWidthVal.Maximum = t.type == (byte)DNCI_TUNER_e.DNCI_TUENR_DVBCTT2 ? ushort.MaxValue : uint.MaxValue;
            symbolRateVal.Value = t.dvbsAbss != null ? t.dvbsAbss.symbolRate : t.dvbc != null ? t.dvbc.symbolRate : 0;
            bandWidthVal.Value = t.dvbtt2Dtmb != null ? t.dvbtt2Dtmb.bandWidth : 0;
            SetIndex(modulationVal, t.dvbc != null ? t.dvbc.modulation : 0);
            SetIndex(f22kVal, t.dvbsAbss != null ? t.dvbsAbss.f22k : 0u);
            SetIndex(polarityVal, t.dvbsAbss != null ? t.dvbsAbss.pol : 0u);
            lnbFrequencyVal.Value = t.dvbsAbss != null ? t.dvbsAbss.lnbFreq : 0;
            ShowFields();
        }

        /// <summary>Shows the fields that the tuner type (and the work mode of a DVB-C/T/T2 tuner) uses.</summary>
        private void ShowFields()
        {
            DNCI_TUNER_e type = (DNCI_TUNER_e)param.tuner.type;
            bool both = type == DNCI_TUNER_e.DNCI_TUENR_DVBCTT2;
            bool sat = type == DNCI_TUNER_e.DNCI_TUNER_DVBS || type == DNCI_TUNER_e.DNCI_TUNER_ABSS;
            bool cable = type == DNCI_TUNER_e.DNCI_TUNER_DVBC || both && workModeVal.SelectedIndex == (int)DNCI_TUNER_WORKMODE_e.DNCI_TUNER_WORK_DVBC;
            bool ter = type == DNCI_TUNER_e.DNCI_TUNER_DVBT || type == DNCI_TUNER_e.DNCI_TUNER_DTMB || type == DNCI_TUNER_e.DNCI_TUNER_DVBT2 || both && !cable;
            workMode.Visible = workModeVal.Visible = both;
            frequency.Visible = frequencyVal.Visible = sat || cable || ter;
            symbolRate.Visible = symbolRateVal.Visible = sat || cable;
            modulation.Visible = modulationVal.Visible = cable;
            bandWidth.Visible = bandWidthVal.Visible = ter;
            lnbFrequency.Visible = lnbFrequencyVal.Visible = f22k.Visible = f22kVal.Visible = polarity.Visible = polarityVal.Visible = sat;
        }

        private void ApplyTuner()
        {
            DNCITuner t = param.tuner;
            param.tsSrc.port = (byte)GetIndex(tsSrcVal, param.tsSrc.port);
            t.freq = (uint)frequencyVal.Value;
            if (t.type == (byte)DNCI_TUNER_e.DNCI_TUENR_DVBCTT2)
                t.workMode = (byte)GetIndex(workModeVal, t.workMode);
            if (t.dvbsAbss != null)
            {
                t.dvbsAbss.symbolRate = (uint)symbolRateVal.Value;
                t.dvbsAbss.f22k = (byte)GetIndex(f22kVal, t.dvbsAbss.f22k);
                t.dvbsAbss.pol = (byte)GetIndex(polarityVal, t.dvbsAbss.pol);
                t.dvbsAbss.lnbFreq = (uint)lnbFrequencyVal.Value;
            }
            if (t.dvbc != null)
            {
                t.dvbc.symbolRate = (uint)symbolRateVal.Value;
                t.dvbc.modulation = GetIndex(modulationVal, t.dvbc.modulation);
            }
            if (t.dvbtt2Dtmb != null)
                t.dvbtt2Dtmb.bandWidth = (uint)bandWidthVal.Value;
        }

        /// <summary>
        /// One row a program of the TS, then one for each program of the CAM lists that the TS
        /// lacks, so that sending keeps it.
        /// </summary>
        private void ShowPrograms(ClsParseTS ts)
        {
            progList.Rows.Clear();
            for (int i = 0; i < ts.plist.number; i++)
            {
                ClsParseTS.PROG p = ts.plist.program[i];
                progList.Rows.Add(ciSlot.Items[(int)DNCI_CI_e.DNCI_CI_NONE], p.sid, p.name, Stream(p, "VIDEO"), Stream(p, "AUDIO"), p.pcr_pid, p.pmt_pid);
            }
            for (int slot = 0; slot < param.cam.camSlot.Length; slot++)
            {
                for (int i = 0; i < param.cam.camSlot[slot].progCnt; i++)
                {
                    DNCIProgram pg = param.cam.camSlot[slot].program[i];
                    DataGridViewRow row = FindRow(pg.sid, pg.pmtPid) ?? progList.Rows[progList.Rows.Add(null, pg.sid, null, null, null, null, pg.pmtPid)];
                    row.Cells[(int)DNCI_LIST_COLUMN_e.CISLOT].Value = ciSlot.Items[slot];
                }
            }
        }

        private DataGridViewRow FindRow(ushort sid, ushort pmtPid)
        {
            foreach (DataGridViewRow row in progList.Rows)
                if ((ushort)row.Cells[(int)DNCI_LIST_COLUMN_e.PROGNO].Value == sid && (ushort)row.Cells[(int)DNCI_LIST_COLUMN_e.PMTPID].Value == pmtPid)
                    return row;
            return null;
        }

        /// <summary>The first stream of the program whose STREAM_TYPE name starts with kind: "pid type".</summary>
        private static string Stream(ClsParseTS.PROG p, string kind)
        {
            for (int i = 0; i < p.stream_num; i++)
                if (((STREAM_TYPE)p.stream[i].type).ToString().StartsWith(kind))
                    return p.stream[i].pid + " " + StreamType.GetStreamType(p.stream[i].type);
            return null;
        }

        /// <summary>Rebuilds both CAM lists from the CI slot column, and the CAM block's length with them.</summary>
        private void ApplyPrograms()
        {
            List<DNCIProgram>[] lists = { new List<DNCIProgram>(), new List<DNCIProgram>() };
            foreach (DataGridViewRow row in progList.Rows)
            {
                int slot = ciSlot.Items.IndexOf(row.Cells[(int)DNCI_LIST_COLUMN_e.CISLOT].Value);
                if (slot >= 0 && slot < lists.Length)
                {
                    DNCIProgram pg = new DNCIProgram();
                    pg.sid = (ushort)row.Cells[(int)DNCI_LIST_COLUMN_e.PROGNO].Value;
                    pg.camNo = (byte)slot;
                    pg.pmtPid = (ushort)row.Cells[(int)DNCI_LIST_COLUMN_e.PMTPID].Value;
                    lists[slot].Add(pg);
                }
            }
            param.cam.len = 4;
            for (int slot = 0; slot < lists.Length; slot++)
            {
                param.cam.camSlot[slot].program = lists[slot].ToArray();
                param.cam.camSlot[slot].progCnt = (ushort)lists[slot].Count;
                param.cam.len += (ushort)(lists[slot].Count * 4);
            }
        }

        private void workModeVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowFields();
        }

        private void btTuner_Click(object sender, EventArgs e)
        {
            ApplyTuner();
            if (SetTuner != null)
                SetTuner(this, new xNDCIEvent.PostEventArgs(param.GetParam()));
        }

        private void btParam_Click(object sender, EventArgs e)
        {
            if (SetParam != null)
                SetParam(this, new xNDCIEvent.PostEventArgs(sysParam));
        }
    }
}
