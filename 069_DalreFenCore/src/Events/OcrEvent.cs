using System;

namespace DalreFen.Core.Events
{
    public delegate void OcrEventHandler(object sender, OcrEvent e);

    /// <summary>
    /// A message from a recognition run; DocIndex names the document it concerns.
    /// </summary>
    public class OcrEvent : EventArgs
    {
        public string Msg { get; private set; }
        public bool IsError { get; private set; }
        public string DocIndex { get; private set; }

        public OcrEvent(string msg, bool isError, string docIndex = "")
        {
            Msg = msg;
            IsError = isError;
            DocIndex = docIndex;
        }
    }
}
