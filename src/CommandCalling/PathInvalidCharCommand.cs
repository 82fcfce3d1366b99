/*
 * Registers a CAD command that first shows every character Path.GetInvalidFileNameChars reports,
 * one per line, in a message box. It then scans a fixed relative path and shows each of that
 * path's characters found in the set. Any exception is shown in full in a message box instead of
 * reaching the host.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;

namespace CommandCalling
{
    public class PathInvalidCharCommand
    {
        [CommandMethod("CSWJFFZF")]
        public static void CSWJFFZF()
        {
            try
            {

                List<char> badCharList = new List<char>();
                StringBuilder badCharStr = new StringBuilder();
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    badCharList.Add(c);
                    badCharStr.Append(c);
                    badCharStr.Append("\n");
                }
                MessageBox.Show(badCharStr.ToString());


                string path = @"1-1-1/1/1/1/1/1.dwg";

                StringBuilder badStr = new StringBuilder();
                // Each hit is appended every time it occurs, not once per kind. This path has five
                // '/' characters, and '/' is in the Windows invalid set, so five lines show.
                foreach (char c in path.ToLower().ToCharArray())
                {
                    if (badCharList.Contains(c))
                    {
                        badStr.Append(c);
                        badStr.Append("\n");
                    }
                }

                MessageBox.Show(badStr.ToString());

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
    }
}
