/*
 * Holds a repeater's routing table: a command string, an enabled flag and a list of lines. Each
 * line pairs a source ID and mask with a destination ID and mask, and all four are strings.
 * AddEntry builds a line from four strings and appends it. Exceptions in the constructors and in
 * AddEntry are recorded through the Visual Basic runtime and then cleared at once, so callers
 * never see them.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
namespace RadioManager
{
    public class RepeaterSetting
    {
        // Fields
        public List<RepeaterTableLine> TableEntries;
        public string Command;
        public string CommandReadAll;
        public bool Enabled;

        // Methods
        public RepeaterSetting()
        {
            this.Command = "";
            // Both constructors set the read-all command to "ATX", and only the second one takes
            // Command and Enabled from its arguments.
            this.CommandReadAll = "ATX";
            this.Enabled = false;
            try
            {
                this.TableEntries = new List<RepeaterTableLine>();
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }

        public RepeaterSetting(string cmd, bool en = false)
        {
            this.Command = "";
            this.CommandReadAll = "ATX";
            this.Enabled = false;
            try
            {
                this.TableEntries = new List<RepeaterTableLine>();
                this.Command = cmd;
                this.Enabled = en;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The arguments go in the order ID, mask, ID, mask. AddEntry("1", "FF", "2", "FF") gives
        /// FromID "1", FromMask "FF", ToID "2" and ToMask "FF". If TableEntries were null, the Add
        /// would throw and the entry would be dropped without notice.
        /// </summary>
        public void AddEntry(string E1, string E2, string E3, string E4)
        {
            try
            {
                RepeaterTableLine item = new RepeaterTableLine(ref E1, ref E2, ref E3, ref E4);
                this.TableEntries.Add(item);
                item = null;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }
    }


    public class RepeaterTableLine
    {
        // Fields
        public string FromID;
        public string ToID;
        public string FromMask;
        public string ToMask;

        // Methods
        public RepeaterTableLine()
        {
            // Every field defaults to the string "0" rather than empty. The second constructor
            // keeps these defaults if its assignments fail.
            this.FromID = "0";
            this.ToID = "0";
            this.FromMask = "0";
            this.ToMask = "0";
        }

        public RepeaterTableLine(ref string fid, ref string fmask, ref string tid, ref string tmask)
        {
            this.FromID = "0";
            this.ToID = "0";
            this.FromMask = "0";
            this.ToMask = "0";
            try
            {
                this.FromID = fid;
                this.ToID = tid;
                this.FromMask = fmask;
                this.ToMask = tmask;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }

    }
}
