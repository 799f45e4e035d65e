/*
 * Asks the user to pick one PDF through a file dialog, then writes the chosen path to the file
 * named by the first argument, or "q" if the dialog is cancelled. Paths containing ')' or '&' are
 * rejected with a message, and the dialog reopens. Any exception, including a missing argument, is
 * shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace AskOpenPath
{
    class AskOpen
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The writer is opened first, so a missing or unwritable argument fails before any
                // dialog appears.
                StreamWriter AskOpen_Write = new StreamWriter(Path.GetFullPath(args[0]));
            OpenFileDialog AskOpen_Ask = new OpenFileDialog();
                AskOpen_Ask.Title = "Choose a PDF to convert";
                AskOpen_Ask.CheckFileExists = true;
                AskOpen_Ask.Filter = "PDF Files (.pdf)|*.pdf";
                AskOpen_Ask.DefaultExt = ".pdf";
                AskOpen_Ask.AddExtension = true;
                AskOpen_Ask.InitialDirectory = "My Computer";
                AskOpen_Ask.Multiselect = false;
                DialogResult AskOpen_Result;
                while(true)
                {
                    AskOpen_Result = AskOpen_Ask.ShowDialog();
                    // The loop repeats only while the chosen path contains ')' or '&', so the
                    // result from the last accepted dialog is the one written.
                    if(AskOpen_Result == DialogResult.OK && (AskOpen_Ask.FileName.Contains(")") || AskOpen_Ask.FileName.Contains("&")))
                    {
                        MessageBox.Show("The path to this file contains an illegal character that the stupid CMD script cannot handle. Please choose a different path. Move the file if you have to. Illegal characters are ')' and '&'.");
                    }
                    else
                    {
                        break;
                    }
                }
                // No newline is written, so the file holds only the path or the single character
                // "q".
                if(AskOpen_Result == DialogResult.OK) AskOpen_Write.Write(AskOpen_Ask.FileName);
                else AskOpen_Write.Write("q");
                // This check runs after the write, so it only warns and the path already written
                // stays unchanged.
                if(AskOpen_Ask.FileName.Contains("\""))
                    MessageBox.Show("QUOTE IN PATH");
                AskOpen_Write.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
