// Stand-in for the HttpMultipartParser package, which NuGet does not serve here: a binary-safe
// multipart/form-data parser holding only what the service calls (Parse, GetParameterValue, Files).
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace HttpMultipartParser
{
    public class FilePart
    {
        public string Name { get; internal set; }

        public string FileName { get; internal set; }

        public Stream Data { get; internal set; }
    }

    public class MultipartFormDataParser
    {
        private static readonly byte[] HeaderEnd = Encoding.ASCII.GetBytes("\r\n\r\n");

        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public List<FilePart> Files { get; } = new List<FilePart>();

        /// <summary>
        /// Reads the whole body; the boundary is its first line. Each part with a filename becomes a
        /// file, the others parameters.
        /// </summary>
        public static MultipartFormDataParser Parse(Stream stream)
        {
            var body = new MemoryStream();
            stream.CopyTo(body);
            byte[] data = body.ToArray();
            var parser = new MultipartFormDataParser();

            int lineEnd = IndexOf(data, new byte[] { 13, 10 }, 0);
            // A body with no line break gives an empty parser in this stub, whereas the
            // HttpMultipartParser package throws when it cannot find the boundary.
            if (lineEnd < 0)
            {
                return parser;
            }
            byte[] delimiter = Encoding.ASCII.GetBytes("\r\n" + Encoding.ASCII.GetString(data, 0, lineEnd));
            int position = lineEnd + 2;
            while (position < data.Length)
            {
                int headerEnd = IndexOf(data, HeaderEnd, position);
                if (headerEnd < 0)
                {
                    break;
                }
                string headers = Encoding.UTF8.GetString(data, position, headerEnd - position);
                int start = headerEnd + HeaderEnd.Length;
                int end = IndexOf(data, delimiter, start);
                if (end < 0)
                {
                    break;
                }
                parser.Add(headers, data, start, end - start);
                position = end + delimiter.Length;
                if (position + 1 < data.Length && data[position] == '-' && data[position + 1] == '-')
                {
                    break;
                }
                position += 2;
            }
            return parser;
        }

        public string GetParameterValue(string name)
        {
            string value;
            return parameters.TryGetValue(name, out value) ? value : null;
        }

        private void Add(string headers, byte[] data, int start, int length)
        {
            string name = Attribute(headers, "name");
            string fileName = Attribute(headers, "filename");
            if (fileName == null)
            {
                if (name != null && !parameters.ContainsKey(name))
                {
                    parameters[name] = Encoding.UTF8.GetString(data, start, length);
                }
                return;
            }
            var content = new byte[length];
            System.Array.Copy(data, start, content, 0, length);
            Files.Add(new FilePart { Name = name, FileName = fileName, Data = new MemoryStream(content) });
        }

        private static string Attribute(string headers, string attribute)
        {
            Match match = Regex.Match(headers, @"\b" + attribute + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : null;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
