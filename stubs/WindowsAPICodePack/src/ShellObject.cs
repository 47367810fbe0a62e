// Stand-in for Microsoft.WindowsAPICodePack.Shell (not served here): the shell properties a photo
// or video file has. ItemDate (date taken, or media created) is read with the MetadataExtractor
// package and never throws; Subject and Title are written with Debian's exiftool.
using System.Diagnostics;
using System.IO;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using MetadataExtractor.Formats.QuickTime;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellObject : IDisposable
    {
        private ShellObject(string path) => Properties = new ShellProperties(path);

        public static ShellObject FromParsingName(string parsingName) => new(parsingName);

        public ShellProperties Properties { get; }

        public void Dispose()
        {
        }
    }

    public class ShellProperties
    {
        internal ShellProperties(string path) => System = new PropertySystem(path);

        public PropertySystem System { get; }
    }

    public class PropertySystem
    {
        internal PropertySystem(string path)
        {
            ItemDate = new ShellProperty<DateTime?>(() => ReadItemDate(path), _ => throw new NotSupportedException("ItemDate 只读"));
            Subject = new ShellProperty<string>(() => string.Empty, value => WriteTag(path, "XPSubject", value));
            Title = new ShellProperty<string>(() => string.Empty, value => WriteTag(path, "Title", value));
        }

        /// <summary>Date taken of a photo, media created of a video; null when the file has none.</summary>
        public ShellProperty<DateTime?> ItemDate { get; }

        public ShellProperty<string> Subject { get; }

        public ShellProperty<string> Title { get; }

        private static DateTime? ReadItemDate(string path)
        {
            try
            {
                var directories = ImageMetadataReader.ReadMetadata(path);
                foreach (var exif in directories.OfType<ExifSubIfdDirectory>())
                {
                    if (exif.TryGetDateTime(ExifDirectoryBase.TagDateTimeOriginal, out var taken)) return taken;
                }

                foreach (var movie in directories.OfType<QuickTimeMovieHeaderDirectory>())
                {
                    if (movie.TryGetDateTime(QuickTimeMovieHeaderDirectory.TagCreated, out var created) && created.Year > 1904)
                        return DateTime.SpecifyKind(created, DateTimeKind.Utc).ToLocalTime();
                }
            }
            catch (Exception)
            {
                // Files that no reader understands have no item date.
            }

            return null;
        }

        private static void WriteTag(string path, string tag, string value)
        {
            // -P keeps the file's modification date, as a shell property write keeps its dates.
            var start = new ProcessStartInfo("exiftool", $"-overwrite_original -P -q \"-{tag}={value.Replace("\"", "")}\" \"{path}\"")
            {
                UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true
            };
            using var process = Process.Start(start)!;
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0) throw new IOException("exiftool: " + error.Trim());
        }
    }

    public class ShellProperty<T>
    {
        private readonly Func<T> _read;
        private readonly Action<T> _write;

        internal ShellProperty(Func<T> read, Action<T> write)
        {
            _read = read;
            _write = write;
        }

        public T Value
        {
            get => _read();
            set => _write(value);
        }
    }
}
