/*
 * Carries one text message for downloader progress and error notifications.
 */
using System;

namespace Common.Scan.Events
{
	public class ScanDownloaderEvent : EventArgs
	{
		public string Msg { get; private set; } = string.Empty;

		public ScanDownloaderEvent(string msg)
		{
			Msg = msg;
		}
	}
}
