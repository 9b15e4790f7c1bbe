/*
 * Immutable progress snapshot for a library import, built once and read by event handlers.
 */
using Common.Enums;
using System;

namespace Common.Core.Events
{
    public class ImportInsertLibsEvent : System.EventArgs
    {
        public int AllLibsCount
        {
            get;
            private set;
        }
        
        public ImportInsertLibsEventFlag Flag
        {
            get;
            private set;
        }
        
        /// <summary>
        /// InsertNexoWrapper sends a zero-based index with each Progress event, so it runs 0 to
        /// count-1, and sets it equal to AllLibsCount for Stop.
        /// </summary>
        public int CurrentLibIndex
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Holds the archive entry name for Progress events; InsertNexoWrapper passes an empty
        /// string for Start and Stop.
        /// </summary>
        public string Msg
        {
            get;
            private set;
        } = string.Empty;
        
        public ImportInsertLibsEvent(int allLinbCount,int currentLibInd,ImportInsertLibsEventFlag flag,string msg)
        {
            this.AllLibsCount = allLinbCount;
            this.CurrentLibIndex = currentLibInd;
            this.Flag = flag;
            this.Msg = msg;
        }
    }
}
