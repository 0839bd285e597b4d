// Stand-in for the Windows Script Runtime (scrrun.dll) COM library "Scripting", which Mono can't
// activate: FileSystemObject and TextStream with the members xSystem calls, over System.IO.
using System.IO;

namespace Scripting
{
    public enum IOMode
    {
        ForReading = 1,
        ForWriting = 2,
        ForAppending = 8
    }

    public enum Tristate
    {
        TristateUseDefault = -2,
        TristateTrue = -1,
        TristateFalse = 0
    }

    public class TextStream
    {
        private readonly StreamWriter writer;

        internal TextStream(StreamWriter writer)
        {
            this.writer = writer;
        }

        public void WriteLine(string text = "")
        {
            writer.WriteLine(text);
        }

        public void Close()
        {
            writer.Close();
        }
    }

    public class FileSystemObject
    {
        public TextStream OpenTextFile(string FileName, IOMode IOMode = IOMode.ForReading, bool Create = false, Tristate Format = Tristate.TristateFalse)
        {
            if (!Create && !File.Exists(FileName))
                throw new FileNotFoundException("File not found", FileName);
            var encoding = Format == Tristate.TristateTrue ? System.Text.Encoding.Unicode : System.Text.Encoding.Default;
            // Every mode opens a writer, and any mode but ForAppending empties the file, whereas
            // Scripting's ForReading opens a readable stream and leaves the file as it is.
            return new TextStream(new StreamWriter(FileName, IOMode == IOMode.ForAppending, encoding));
        }

        public bool FileExists(string FileSpec)
        {
            return File.Exists(FileSpec);
        }

        public string GetParentFolderName(string Path)
        {
            return System.IO.Path.GetDirectoryName(Path) ?? "";
        }

        public string GetBaseName(string Path)
        {
            return System.IO.Path.GetFileNameWithoutExtension(Path);
        }

        public void DeleteFile(string FileSpec, bool Force = false)
        {
            if (!File.Exists(FileSpec))
                throw new FileNotFoundException("File not found", FileSpec);
            if (Force)
                File.SetAttributes(FileSpec, FileAttributes.Normal);
            File.Delete(FileSpec);
        }
    }
}
