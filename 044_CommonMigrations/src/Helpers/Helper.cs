/*
 * Reads a text file into lines and pulls brace-delimited blocks out of those lines, each block
 * collected into a ResultValues.
 */
using Common.Migrations.Classes;
using Common.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common.Migrations.Helpers
{
    public class Helper
    {
        /// <summary>
        /// Returns every block whose first line contains start followed by '{'. Depth key starts at
        /// 1; a line with '{' raises it even if it also has '}', a line with only '}' lowers it or,
        /// at depth 1, closes the block and resumes the search. An unclosed block is not returned.
        /// Lines at depth 1 also go to AddCurrentLine, except a bare }: for a{, x, b{, y, }, z, }
        /// that is x and z.
        /// </summary>
        public static List<ResultValues> FindEnd(string start, string[] lines)
        {
            var key = 1;
            var k = start + "{";
            var isFound = false;
            ResultValues r = null;
            List<ResultValues> result = new List<ResultValues>();

            foreach (var item in lines)
            {
                if (isFound == false)
                {
                    if (item.IndexOf(k) > -1)
                    {
                        r = new ResultValues();
                        r.AddLine(item);
                        isFound = true;
                    }
                    continue;
                }

                if (item.IndexOf('{') > -1)
                {
                    key++;
                    r.AddLine(item);
                }
                else if (item.IndexOf('}') > -1)
                {
                    if (key == 1)
                    {
                        key = 1;
                        isFound = false;
                        r.AddLine(item);
                        result.Add(r);
                    }
                    else
                    {
                        key--;
                        r.AddLine(item);
                    }
                }
                else
                    r.AddLine(item);

                if (isFound && key == 1 && item != "}")
                {
                    r.AddCurrentLine(item);
                }

            }
            return result;
        }



        public static string[] GetFileLines(string file, int file_encoding)
        {
            try
            {
                // Splitting on line feed only leaves a trailing carriage return on each CRLF line;
                // any failure shows an error dialog and returns null.
                return File.ReadAllText(file, Encoding.GetEncoding(file_encoding)).Split('\n');
            }
            catch (Exception e)
            {
                CommonDialogs.MessageBoxError(e);
            }
            return null;
        }

    }
}
