/*
 * Event data pairing recognised OCR text with a Windows Forms control; the constructor overwrites
 * the empty default, so passing null leaves OcrText null.
 */
using Common.Core.Interfaces;
using System;
using System.Windows.Forms;

namespace Common.Core.Events
{
    public class EditControlOcrEvent : System.EventArgs
    {
        public EditControlOcrEvent(string ocr_text, Control control)
        {
            this.OcrText = ocr_text;
            this.Control = control;
        }
        public string OcrText { get; } = string.Empty;

        public Control Control { get; }

      
    }
}
