/*
 * Lets the user attach a file to correspondence, either picked in a dialog or scanned, and then
 * copies it into a per-recipient folder under the configured documents path. ChooseFile or Skan
 * must run first: they set FileName and Type. SaveFile then copies the file and records
 * SaveFileName, or stores the message in Error on failure. An empty Type means nothing was chosen,
 * and SaveFile then reports success without copying.
 */
using System;
using Common.Enums;
using Common.IOHelper;
using Common.IOHelper.Events;
using Common.Scaning;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.Kancelaria.Items;
using System.IO;
using Common.Functions;

namespace Meltalix.Kancelaria.Helpers
{
	public class KorespExt
	{
		public string FileName { get; private set; } = string.Empty;
		public string Type { get; private set; } = string.Empty;
		public string Error { get; private set; } = string.Empty;

		private readonly ContextApp context;
		public string SaveFileName { get; private set; } = string.Empty;

		public KorespExt(ContextApp context)
		{
			this.context = context;
		}

		/// <summary>
		/// Throws with a user-facing message instead of returning false when the documents
		/// directory is missing.
		/// </summary>
		private bool CheckDocFolder()
		{
			if (!Directory.Exists(KonfiguracjaTableHelper.DocumentsPath))
				throw new Exception("Brak wprowadzonego katalogu dokumentów.\nPrzejdź do konfiguracji programu i ustaw katalog.");
			return true;
		}

		/// <summary>
		/// For KontaktId 12, this gives DocumentsPath\Kancelaria\12_ followed by the type's
		/// description text.
		/// </summary>
		private string GetDestDir(AdresatItem adresat)
		{
			var dir = KonfiguracjaTableHelper.DocumentsPath;
			return Path.Combine(dir, "Kancelaria", $"{adresat.KontaktId}_{adresat.KontaktTyp.DescriptionAttr<KontaktTyp>()}");
		}
		public void ChooseFile()
		{
			if (!CheckDocFolder())
				return;
			var open = new OpenFileHelper();
			// FileName and Type change only when the helper raises its OK event.
			open.SaveFileOkEvent += OpenFile_SaveFileOkEvent;
			open.Open();
		}

		private void OpenFile_SaveFileOkEvent(SaveFileOkEvent e)
		{
			FileName = e.FileName;
			Type = "choose";
		}
		public bool SaveFile(string file, AdresatItem adresat)
		{
			// A missing source file or no prior choice counts as success, and SaveFileName keeps
			// its old value.
			if (!File.Exists(file))
				return true;
			if (string.IsNullOrEmpty(Type))
				return true;
			try
			{
				var path = GetDestDir(adresat);
				Directory.CreateDirectory(path);
				var fileInfo = new FileInfo(file);
				var newFileName = Path.Combine(path, fileInfo.Name);
				// The copy never overwrites an existing file; a numbered name is used instead.
				if (File.Exists(newFileName))
					newFileName = GenerateNewFileName(newFileName);
				File.Copy(file, newFileName);
				SaveFileName = newFileName;
				return true;
			}
			catch (Exception ex)
			{
				Error = ex.Message;
				return false;
			}
		}

		private string GenerateNewFileName(string file)
		{
			// For an existing "pismo.pdf", this tries "pismo (1).pdf", then "pismo (2).pdf", and
			// so on. It returns the first free name, or an empty string if none is free.
			var fileInfo = new FileInfo(file);
			var filename = Path.GetFileNameWithoutExtension(fileInfo.Name);
			for (int i = 1; i < int.MaxValue; i++)
			{
				var addFilename = string.Format("{0} ({1}){2}", filename, i, fileInfo.Extension);
				var addxxxfile = Path.Combine(fileInfo.DirectoryName, addFilename);
				if (!File.Exists(addxxxfile))
				{
					return addxxxfile;
				}
			}
			return string.Empty;
		}

		public void Skan()
		{
			if (!CheckDocFolder())
				return;
			var dir = Path.GetTempPath();
			Directory.CreateDirectory(dir);
			// Scanning goes to the system temp folder. Only the first scanned file is kept, and
			// SaveFile copies it later.
			var result = MainScanning.ScanToDir(dir, context, false);
			if (result.Count == 0)
				return;
			var file = result[0];
			FileName = file;
			Type = "skan";
		}
	}
}
