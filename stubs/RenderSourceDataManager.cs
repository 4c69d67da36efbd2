// Stand-in for the GARREREL viewer library: the loaded data sets, without the maker's own formats.
using System;
using System.Collections.Generic;

namespace GARREREL_Viewer_Source_2
{
    /// <summary>
    /// One loaded file: its points as x, y, z in a row, and their bounding box.
    /// </summary>
    public class RenderSourceData
    {
        public RenderSourceData(int id, string fileName, List<double> coordinates)
        {
            Id = id;
            FileName = fileName;
            Coordinates = coordinates;
            Min = new[] { double.MaxValue, double.MaxValue, double.MaxValue };
            Max = new[] { double.MinValue, double.MinValue, double.MinValue };
            for (int i = 0; i < coordinates.Count; i++)
            {
                Min[i % 3] = Math.Min(Min[i % 3], coordinates[i]);
                Max[i % 3] = Math.Max(Max[i % 3], coordinates[i]);
            }
        }

        public int Id { get; }
        public string FileName { get; }
        public List<double> Coordinates { get; }
        public double[] Min { get; }
        public double[] Max { get; }

        public double[] Center => new[] { (Min[0] + Max[0]) / 2, (Min[1] + Max[1]) / 2, (Min[2] + Max[2]) / 2 };

        /// <summary>
        /// Length of the bounding box's diagonal.
        /// </summary>
        public double Diagonal => Math.Sqrt(Math.Pow(Max[0] - Min[0], 2) + Math.Pow(Max[1] - Min[1], 2) + Math.Pow(Max[2] - Min[2], 2));
    }

    public class RenderSourceDataManager
    {
        private readonly List<RenderSourceData> _dataSets = new List<RenderSourceData>();
        // Ids count up from 0 and are not given again after a delete.
        private int _nextId;

        public RenderSourceData Add(string fileName, List<double> coordinates)
        {
            RenderSourceData data = new RenderSourceData(_nextId++, fileName, coordinates);
            _dataSets.Add(data);
            return data;
        }

        public void Clear()
        {
            _dataSets.Clear();
        }
    }
}
