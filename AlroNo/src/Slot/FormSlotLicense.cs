/*
 * Lists the slot cards that accept licence commands and lets the user query status, read the UID
 * or certify a serial for the chosen card. The combo box and cardCh are filled together, so a
 * combo index maps straight to a channel. Send builds the request through a fresh ISlotLicense
 * instance and passes it to the owning FormMain. Parser reads the answer with that same instance,
 * so it only decodes answers after at least one Send.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AlroNo;
using wfControl;

namespace SlotLicense
{
    /// <summary>
    /// The slot-card licence. For a card that takes TT messages (the device's slotTTMsgChid) it
    /// asks the licence status or the UID, or certifies a serial, in the card's own commands
    /// (ISlotLicense of xModT2/xDvbCTTB), sent through FormMain.slotTTMsgSend; FormMain hands each answer
    /// to Parser. Compiled with the program, whose FormMain it drives.
    /// </summary>
    public class FormSlotLicense : FormEdit, ISlotTTMsg
    {
        private ComboBox comboCard = new ComboBox();
        private TextBox textSn;
        private Label labelResult = new Label();
        /// <summary>
        /// Parallel to comboCard.Items: cardCh[i] is the channel of the card shown at combo index
        /// i.
        /// </summary>
        private List<int> cardCh = new List<int>();
        private Multiplexer mux;
        /// <summary>
        /// Replaced on every Send and read by Parser, so an answer is always decoded by the card
        /// type last sent to.
        /// </summary>
        private ISlotLicense card = null;

        public FormSlotLicense(string iniPath, byte[] slotTTMsgChid, Multiplexer mux)
            : base(iniPath, "FormSlotLicense")
        {
            this.mux = mux;
            comboCard.DropDownStyle = ComboBoxStyle.DropDownList;
            comboCard.Width = 240;
            // The bound check skips channel ids beyond inSlotPort, and null ports are skipped as
            // well.
            foreach (byte ch in slotTTMsgChid)
            {
                // The cards with a licence: the CTTB (0x1C) and T2 (0x1D) modulators.
                if (ch < mux.inSlotPort.Length && mux.inSlotPort[ch] != null && (mux.inSlotPort[ch].portType == 0x1C || mux.inSlotPort[ch].portType == 0x1D))
                {
                    cardCh.Add(ch);
                    comboCard.Items.Add(mux.inSlotPort[ch].Name);
                }
            }
            // With no licence card the combo stays empty, SelectedIndex stays -1, and every button
            // press returns at once in Send.
            if (comboCard.Items.Count > 0)
                comboCard.SelectedIndex = 0;
            Add(Say("Card.Text"), comboCard);
            textSn = AddText(Say("SN.Text"), "");
            textSn.MaxLength = 126;
            FlowLayoutPanel commands = new FlowLayoutPanel();
            commands.AutoSize = true;
            string[] names = { Say("Status.Text"), Say("UID.Text"), Say("Certify.Text") };
            for (int i = 0; i < names.Length; i++)
            {
                Button button = new Button();
                button.Text = names[i];
                // The loop variable is shared across iterations, so each delegate needs its own
                // copy: Status sends 0, UID 1, Certify 2.
                int command = i;
                button.Click += delegate { Send(command); };
                commands.Controls.Add(button);
            }
            Add("", commands);
            labelResult.AutoSize = true;
            Add(Say("Result.Text"), labelResult);
        }

        private void Send(int command)
        {
            if (comboCard.SelectedIndex < 0)
                return;
            int ch = cardCh[comboCard.SelectedIndex];
            // Only 0x1C and 0x1D reach cardCh, so anything other than 0x1D is the CTTB card here.
            if (mux.inSlotPort[ch].portType == 0x1D)
                card = new global::xModT2.xModT2();
            else
                card = new global::xDvbCTTB.xDvbCTTB();
            byte[] msg;
            int ret;
            if (command == 0)
                ret = card.QuerySnStatus(out msg);
            else if (command == 1)
                ret = card.AchiveveUid(out msg);
            else
                ret = card.CertifySn(textSn.Text.Trim(), out msg);
            // A negative return means no message was built; the serial-format text is shown and
            // nothing is sent.
            if (ret < 0)
            {
                labelResult.Text = Say("Result.SnNotHex.Text");
                return;
            }
            // Clears the old answer so the label stays blank until Parser writes the reply; Owner
            // must be a FormMain or the cast throws.
            labelResult.Text = "";
            ((FormMain)Owner).slotTTMsgSend(0xA0, ch, msg, Text + ": " + comboCard.Text);
        }

        /// <summary>
        /// The card's answer, as its ISlotLicense reads it.
        /// </summary>
        public void Parser(byte[] msg)
        {
            string info = "";
            // Before the first Send card is null, so -100 falls to the default no-answer text.
            int ret = card == null ? -100 : card.Parser(msg, out info);
            switch (ret)
            {
                // Codes 100 to 102 are successes and -101 to -104 refusals; only the UID and
                // not-supported texts format in info.
                case 100: labelResult.Text = ini.Format("FormSlotLicense", "Result.UID.Text", info); break;
                case 101: labelResult.Text = Say("Result.Licensed.Text"); break;
                case 102: labelResult.Text = Say("Result.SnAccepted.Text"); break;
                case -103: labelResult.Text = Say("Result.NotLicensed.Text"); break;
                case -104: labelResult.Text = Say("Result.SnRefused.Text"); break;
                case -101: labelResult.Text = ini.Format("FormSlotLicense", "Result.NotSupported.Text", info); break;
                case -102: labelResult.Text = ini.Format("FormSlotLicense", "Result.FormatNotSupported.Text", info); break;
                default: labelResult.Text = Say("Result.NoAnswer.Text"); break;
            }
        }
    }
}
