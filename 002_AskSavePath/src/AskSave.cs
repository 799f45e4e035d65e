/*
 * Shows a save dialog for an .lrf file and writes the chosen path, or "q" on cancel, into the file
 * named by the first argument.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace AskSavePath
{
    class AskSave
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The output file is created before the dialog opens; running with no argument throws
            // here.
            StreamWriter sw = new StreamWriter(Path.GetFullPath(args[0]));
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Choose a location to save the LRF";
            sfd.Filter = "Sony Reader eBook Files (.lrf)|*.lrf";
            sfd.DefaultExt = ".lrf";
            sfd.AddExtension = true;
            sfd.InitialDirectory = "My Computer";
            DialogResult d;
            while (true)
            {
                d = sfd.ShowDialog();
                // Loops until the user cancels or accepts a path with neither ')' nor '&'.
                if (d == DialogResult.OK && (sfd.FileName.Contains(")") || sfd.FileName.Contains("&")))
                    MessageBox.Show("The path to this file contains an illegal character that the stupid CMD script cannot handle. Please choose a different path. Move the file if you have to. Illegal characters are ')' and '&'.");
                else break;
            }
            // "q" tells whoever reads the output file that no path was chosen.
            if (d == DialogResult.OK)
                sw.Write(sfd.FileName);
            else sw.Write("q");
            if (sfd.FileName.Contains("\""))
                MessageBox.Show("QUOTE IN PATH");
            sw.Close();
        }
    }
}
