/*
 * Reads two embedded text resources line by line into string lists, keeping the first
 * semicolon-separated field of each line.
 */
using DalreFen.Properties;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DalreFen.Helpers
{
	public class Loaders
	{
		public static List<string> LoadNipsPrefix()
		{
			MemoryStream mem = new MemoryStream(Resources.nipy);
			StreamReader sr = new StreamReader(mem, Encoding.Default);
			List<string> res = new List<string>();
			string line;
			while ((line = sr.ReadLine()) != null)
			{
				string[] linArr = line.Split(';');
				// Only lines with exactly two fields and a non-empty first field count: "123;x"
				// yields "123", while "123;x;y" is skipped.
				if (linArr.Length == 2 && !string.IsNullOrEmpty(linArr[0]))
				{
					res.Add(linArr[0]);
				}
			}
			sr.Close();

			return res;
		}

		public static List<string> GetPowiatyList()
		{
			List<string> res = new List<string>();

			MemoryStream mem = new MemoryStream(Resources.nr_rej);
			// Uses StreamReader's default encoding, unlike Encoding.Default above, and any
			// non-empty line adds its first field, even an empty one.
			StreamReader sr = new StreamReader(mem);

			string line;
			while ((line = sr.ReadLine()) != null)
			{
				if (!string.IsNullOrEmpty(line))
				{
					string[] linArr = line.Split(';');
					res.Add(linArr[0]);
				}
			}

			return res;
		}
	}
}
