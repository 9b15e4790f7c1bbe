/*
 * Event argument types for editor controls: one reports a control gaining or losing focus, the
 * other carries a statement line picked from PDF text.
 */
using Common.Scan.Classes;
using System;
using System.Windows.Forms;

namespace Common.Scan.Events
{
	public class EnterLeaveControlEventArgs : EventArgs
	{
		public bool IsEnter { get; set; }
		public Control EnterControl { get; private set; }

		public bool IsFastInput
		{
			get
			{
				// Fast input means the control's Tag text is exactly "fast"; a control with a null
				// Tag is never fast.
				return EnterControl.Tag != null && EnterControl.Tag.ToString().Equals("fast");
			}
		}

		public EnterLeaveControlEventArgs(Control enter_control, bool is_enter)
		{
			EnterControl = enter_control;
			IsEnter = is_enter;
		}
	}

	public class PdfSelectTextEvent : EventArgs
	{
		public PozycjaWyciagu Pozycja { get; }

		public PdfSelectTextEvent(PozycjaWyciagu pozycja)
		{
			Pozycja = pozycja;
		}
	}
}
