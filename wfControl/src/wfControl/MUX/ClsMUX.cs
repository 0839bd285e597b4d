/*
 * Holds a multiplexer's input and output port arrays and a bounded list of deleted output programs
 * that can later be restored. saveDelAllOutProgram walks one output port's program table and
 * records each entry through saveDelOutProgram. resumeDelOutProgram finds a record by input
 * channel and service ID, copies it into the public ResumeProgram struct and removes it from the
 * list. The counts inportNum and outportNum limit which array slots the status property reads, and
 * Clear resets the counts, the list and every port reference.
 */
using System;
namespace wfControl.MUX
{
    // Class ClsMUX 多工器
    public class ClsMUX
    {
        /// <summary>
        /// Slots start as null and must be filled before inportNum covers them, because status
        /// reads each slot below that count.
        /// </summary>
        public wfControl.MUX.Input.ClsMUXInput[] Inport;	//element 的屬性各輸入channel 
        public wfControl.MUX.Output.ClsMUXOutput[] Outport;	//element 的屬性各輸出channel 

        public struct DelProgram_t
        {
            public Byte chin;
            public UInt16 inSID;
            public Byte chout;
            public UInt16 outSID;
        }

        private DelProgram_t[] delPlist;

        public struct ResumeProgram_t
        {
            public Boolean status;
            public Byte chin;
            public UInt16 inSID;
            public Byte oldChout;
            public UInt16 oldOutSID;
            public Byte newChout;
            public UInt16 newOutSID;
        }

        public ResumeProgram_t ResumeProgram;

        private int _inportNum = 0;
        private int _outportNum = 0;
        private int delPlistNum = 0;

        public ClsMUX(int input_number, int output_number)
        {

            //設定多工器通道數
            Inport = new Input.ClsMUXInput[input_number];
            Outport = new Output.ClsMUXOutput[output_number];
            // The list holds 50 records per output port, so 4 outputs give 200 records; once it is
            // full, saveDelOutProgram adds nothing more.
            delPlist = new DelProgram_t[Outport.Length * 50];
            for (int i = 0; i < delPlist.Length; i++)
            {
                delPlist[i] = new DelProgram_t();
            }
            ResumeProgram.status = false;
        }

        public void Clear()
        {
            ResumeProgram.status = false;
            delPlistNum = 0;

            // These go through the property setters, which clamp to the array bounds.
            inportNum = outportNum = 0;
            for (int i = 0; i < Inport.Length; i++)
            {
                Inport[i] = null;
            }
            for (int i = 0; i < Outport.Length; i++)
            {
                Outport[i] = null;
            }


        }
        /// <summary>
        /// Output_port indexes Outport directly, so it must be below Outport.Length and that slot
        /// must be non-null.
        /// </summary>
        public void saveDelAllOutProgram(byte Output_port)
        {
            for (int i = 0; i < Outport[Output_port].pmtNum; i++)
            {
                saveDelOutProgram(Outport[Output_port].pmt[i].source_ch, Outport[Output_port].pmt[i].SourceProgramNumber,
                    Output_port, Outport[Output_port].pmt[i].programNumber);
            }
        }
        //將欲刪除的頻道放入記憶體
        public Boolean saveDelOutProgram(int chin, UInt16 inSID, Byte chout, UInt16 outSID)
        {
            // Becomes true only when an identical record already exists; false is also returned
            // when the list is full and nothing was stored.
            Boolean exit = false;

            for (int i = 0; i < delPlistNum; i++)
            {
                // The duplicate test only applies when inSID is above zero, so records with inSID
                // 0 are appended every time.
                if ((inSID > 0) && (chin == delPlist[i].chin) && (inSID == delPlist[i].inSID)
                        && (chout == delPlist[i].chout) && (outSID == delPlist[i].outSID))
                {
                    exit = true;
                    break;
                }
            }
            if (exit == false && delPlistNum < delPlist.Length)
            {
                // The cast keeps only the low byte of chin, so 256 is stored as 0.
                delPlist[delPlistNum].chin = (Byte)chin;
                delPlist[delPlistNum].inSID = inSID;
                delPlist[delPlistNum].chout = chout;
                delPlist[delPlistNum].outSID = outSID;
                if (delPlistNum < delPlist.Length) delPlistNum++;

            }
            return exit;
        }

        //將欲還原的已刪除頻道傳出來並從記憶體中刪除
        public Boolean resumeDelOutProgram(int chin, UInt16 inSID, int newChout, UInt16 newOutSID)
        {
            // Reset first so a failed lookup reports false, while the other ResumeProgram fields
            // keep their previous values.
            ResumeProgram.status = false;
            for (int i = 0; i < delPlistNum; i++)
            {
                // Only the input channel and service ID are matched; the old output values come
                // from the stored record and the new ones from the arguments.
                if ((delPlist[i].chin == chin) && (delPlist[i].inSID == inSID))
                {
                    ResumeProgram.status = true;
                    ResumeProgram.chin = (Byte)chin;
                    ResumeProgram.inSID = inSID;

                    ResumeProgram.oldChout = delPlist[i].chout;
                    ResumeProgram.oldOutSID = delPlist[i].outSID;

                    ResumeProgram.newChout = (Byte)newChout;
                    ResumeProgram.newOutSID = newOutSID;

                    //將欲還原的欄位從陣列中刪除
                    for (int j = i; j < delPlistNum; j++)
                    {
                        // Each later record moves down one slot; the last used slot keeps its old
                        // data but falls outside the count after the decrement.
                        if ((j + 1) < delPlistNum)
                        {
                            delPlist[j].chin = delPlist[j + 1].chin;
                            delPlist[j].inSID = delPlist[j + 1].inSID;
                            delPlist[j].chout = delPlist[j + 1].chout;
                            delPlist[j].outSID = delPlist[j + 1].outSID;
                        }
                    }
                    // The outer loop keeps scanning after a removal, so when several records
                    // match, ResumeProgram holds the last one handled.
                    if (delPlistNum > 0) delPlistNum--;
                }
            }
            return ResumeProgram.status;
        }



        #region other function
        /// <summary>
        /// Divides each value by 1000, so 1500 becomes 1.5; a null array returns null.
        /// </summary>
        private decimal[] TsRate_Convert(UInt32[] RateBuf)
        {
            if (RateBuf == null) return null;

            decimal[] rateBuf = new decimal[RateBuf.Length];

            for (int i = 0; i < RateBuf.Length; i++)
            {
                rateBuf[i] = ((decimal)RateBuf[i]) / (decimal)1000;
            }

            return rateBuf;
        }
        #endregion

        #region 參數 屬性

        [System.ComponentModel.Browsable(false),
        System.ComponentModel.DisplayName("status"),
        System.ComponentModel.Category("Data"),
        System.ComponentModel.Description("status")]
        public Boolean status
        {
            get
            {
                // True as soon as any of the first outportNum outputs reports status; inputs are
                // checked only when no output does.
                Boolean retval = false;
                for (int i = 0; i < outportNum; i++)
                {

                    if (Outport[i].status)
                    {
                        retval = true;
                        break;
                    }
                }//for

                if (!retval)
                {
                    for (int i = 0; i < inportNum; i++)
                    {

                        if (Inport[i].status)
                        {
                            retval = true;
                            break;
                        }
                    }//for
                }

                return retval;
            }
        }





        /// <summary>
        /// 將輸入端數目改變，限制於 Inport 陣列大小之內
        /// </summary>
        [System.ComponentModel.Browsable(false),
        System.ComponentModel.Description("inport Number"),
        System.ComponentModel.DisplayName("inportNum"),
        System.ComponentModel.Category("Data")]
        public int inportNum
        {
            get
            {

                return _inportNum;

            }
            set
            {
                // Clamps to the range 0 through Inport.Length; with 8 slots, 10 becomes 8 and -1
                // becomes 0.
                if (value < 0) _inportNum = 0;
                else if (value > Inport.Length) _inportNum = Inport.Length;
                else _inportNum = value;
            }
        }

        /// <summary>
        /// 將輸出端數目改變，限制於 Outport 陣列大小之內
        /// </summary>
        [System.ComponentModel.Browsable(false),
        System.ComponentModel.Description("outport Number"),
        System.ComponentModel.DisplayName("outportNum"),
        System.ComponentModel.Category("Data")]
        public int outportNum
        {
            get
            {
                return _outportNum;
            }
            set
            {
                // Same clamping as inportNum, against Outport.Length.
                if (value < 0) _outportNum = 0;
                else if (value > Outport.Length) _outportNum = Outport.Length;
                else _outportNum = value;
            }
        }

        #endregion


    }
}
