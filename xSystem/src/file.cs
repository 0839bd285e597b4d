/*
 * Reads a whole file into a byte array, or writes a byte array to a file, through the Visual Basic
 * FileSystem file-number API. Writing either appends or replaces the existing file. Errors are
 * shown in message boxes rather than thrown.
 */
using System;
using Microsoft.VisualBasic;
using Scripting;


namespace xSystem
{
    public class File
    {
        public File()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public static void GetBytestreamFromFile(ref byte[] bsArray, string fileName)
        {
            try
            {
                int FF4 = FileSystem.FreeFile();
                FileSystem.FileOpen(FF4, fileName, OpenMode.Binary, OpenAccess.Read, OpenShare.Shared, -1);
                int FileL1 = (int)FileSystem.FileLen(fileName);
                bsArray = new byte[FileL1 - 1 + 1];
                System.Array argReturnArray3 = bsArray;
                // FileGet fills the passed array up to its length. The round trip through a
                // System.Array variable is needed because the parameter is a ref Array.
                FileSystem.FileGet(FF4, ref argReturnArray3);
                bsArray = (byte[])argReturnArray3;
                FileSystem.FileClose(FF4);
            }

            catch (Exception ex)
            {
                Interaction.MsgBox("GetBytestreamFromFile 出错:\r\n" + ex.ToString());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public static void WriteBytestreamToFile(ref byte[] bsArray, string fileName, bool isAppendOrRewirte)
        {
            var fso = new FileSystemObject();
            int FF4;
            try
            {
                FF4 = FileSystem.FreeFile();
                if (isAppendOrRewirte) // Append == True
                {
                    FileSystem.FileOpen(FF4, fileName, OpenMode.Binary, OpenAccess.Write);
                    // FileSystem positions are 1-based, so FileLen + 1 is the byte just past the
                    // current end.
                    FileSystem.Seek(FF4, FileSystem.FileLen(fileName) + 1L);
                }
                else // Append == False
                {
                    try
                    {
                        // Binary open does not truncate, so the file is deleted first; otherwise
                        // bytes beyond the new data would remain. DeleteFile's true argument
                        // forces removal of read-only files.
                        if (fso.FileExists(fileName))
                            fso.DeleteFile(fileName, true);
                    }
                    catch (System.IO.FileNotFoundException ex)
                    {
                    }
                    catch (Exception ex)
                    {
                        Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, "WriteBytestreamToFile >DeleteFile");
                    }
                    FileSystem.FileOpen(FF4, fileName, OpenMode.Binary, OpenAccess.Write);
                }
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                Interaction.MsgBox(fileName + " 的文件夹不存在.");
                return;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, "WriteBytestreamToFile");
                return;
            }
            // Runs only after a successful open, since both catch blocks return.
            FileSystem.FilePut(FF4, bsArray);
            FileSystem.FileClose(FF4);
        }
    }
}
