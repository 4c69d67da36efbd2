// Stand-in for the GARREREL ribbon tab library's load and delete helpers, written from OrdTab's
// calls: it reads the points of the six file types that OrdTab's open dialog offers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using GARREREL_Viewer_Source_2;

namespace GARREREL_RibbonViewerTabs.LoadSaveTabs
{
    public static class ReadHelper
    {
        private static readonly char[] Separators = { ' ', '\t', '\r', '\n', ',' };

        /// <summary>
        /// Loads each file with points as one data set and shows it. pickId is the id of the last
        /// set loaded, -1 when none was.
        /// </summary>
        public static void ReadFiles(string[] fileNames, ref ViewerManager viewerManager, ref RenderSourceDataManager renderSourceDataManager, out int pickId)
        {
            pickId = -1;
            foreach (string fileName in fileNames)
            {
                string name = Path.GetFileName(fileName);
                List<double> coordinates;
                try
                {
                    coordinates = ReadCoordinates(fileName);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(name + " übersprungen: nicht lesbar (" + ex.Message + ")");
                    continue;
                }
                if (coordinates == null)
                {
                    Trace.WriteLine(name + " übersprungen: unbekannte Dateiendung");
                }
                else if (coordinates.Count == 0)
                {
                    Trace.WriteLine(name + " übersprungen: keine Punkte");
                }
                else
                {
                    RenderSourceData data = renderSourceDataManager.Add(fileName, coordinates);
                    viewerManager.Show(data);
                    pickId = data.Id;
                    Trace.WriteLine(name + " geladen: " + coordinates.Count / 3 + " Punkte");
                }
            }
        }

        /// <summary>
        /// The points as x, y, z in a row; null for an unknown extension.
        /// </summary>
        private static List<double> ReadCoordinates(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".stl":
                    return ReadStl(File.ReadAllBytes(fileName));
                case ".obj":
                    return ReadKeywordLines(File.ReadLines(fileName), "v");
                case ".x3d":
                    return ReadX3d(fileName);
                case ".xyz":
                case ".pts":
                    return ReadXyz(fileName);
                case ".dxf":
                    return ReadDxf(File.ReadAllLines(fileName));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Binary when the size fits the triangle count after the 80-byte header, 50 bytes a
        /// triangle (normal, three vertices, attribute); else ASCII with "vertex x y z" lines.
        /// </summary>
        private static List<double> ReadStl(byte[] bytes)
        {
            if (bytes.Length < 84 || bytes.Length != 84 + 50L * BitConverter.ToUInt32(bytes, 80))
            {
                return ReadKeywordLines(Encoding.ASCII.GetString(bytes).Split('\n'), "vertex");
            }
            List<double> coordinates = new List<double>();
            for (int triangle = 84; triangle < bytes.Length; triangle += 50)
            {
                for (int offset = 12; offset < 48; offset += 4)
                {
                    coordinates.Add(BitConverter.ToSingle(bytes, triangle + offset));
                }
            }
            return coordinates;
        }

        /// <summary>
        /// The three numbers behind the keyword at the start of a line.
        /// </summary>
        private static List<double> ReadKeywordLines(IEnumerable<string> lines, string keyword)
        {
            List<double> coordinates = new List<double>();
            foreach (string line in lines)
            {
                string[] parts = line.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 4 && parts[0] == keyword)
                {
                    coordinates.AddRange(new[] { Parse(parts[1]), Parse(parts[2]), Parse(parts[3]) });
                }
            }
            return coordinates;
        }

        /// <summary>
        /// The point attribute of each Coordinate element, numbers in threes.
        /// </summary>
        private static List<double> ReadX3d(string fileName)
        {
            List<double> coordinates = new List<double>();
            foreach (XElement coordinate in XDocument.Load(fileName).Descendants().Where(e => e.Name.LocalName == "Coordinate"))
            {
                string[] parts = ((string)coordinate.Attribute("point") ?? "").Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                coordinates.AddRange(parts.Take(parts.Length - parts.Length % 3).Select(Parse));
            }
            return coordinates;
        }

        /// <summary>
        /// The first three numbers of each line that has at least three; a .pts count line has one.
        /// </summary>
        private static List<double> ReadXyz(string fileName)
        {
            List<double> coordinates = new List<double>();
            foreach (string line in File.ReadLines(fileName))
            {
                string[] parts = line.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                double x, y, z;
                if (parts.Length >= 3 && TryParse(parts[0], out x) && TryParse(parts[1], out y) && TryParse(parts[2], out z))
                {
                    coordinates.AddRange(new[] { x, y, z });
                }
            }
            return coordinates;
        }

        /// <summary>
        /// Group code and value line pairs: codes 10-18 start a point at x, 20-28 and 30-38 give
        /// its y and z; z stays 0 where the file gives none.
        /// </summary>
        private static List<double> ReadDxf(string[] lines)
        {
            List<double> coordinates = new List<double>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i], CultureInfo.InvariantCulture);
                if (code >= 10 && code <= 18)
                {
                    coordinates.AddRange(new[] { Parse(lines[i + 1]), 0, 0 });
                }
                else if (code >= 20 && code <= 28)
                {
                    coordinates[coordinates.Count - 2] = Parse(lines[i + 1]);
                }
                else if (code >= 30 && code <= 38)
                {
                    coordinates[coordinates.Count - 1] = Parse(lines[i + 1]);
                }
            }
            return coordinates;
        }

        // Invariant culture: on German Windows the decimal comma would misread the numbers.
        private static double Parse(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static bool TryParse(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }

    public static class DeleteHelper
    {
        /// <summary>
        /// Removes every data set from the viewer and the data manager.
        /// </summary>
        public static void DeleteAll(ref ViewerManager viewerManager, ref RenderSourceDataManager renderSourceDataManager)
        {
            viewerManager.Clear();
            renderSourceDataManager.Clear();
        }
    }
}
