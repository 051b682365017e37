namespace AnalyticalVolumes.Geometry
{
    // One step along an axis of the voxel grid: minus, stay, plus.
    public enum Move
    {
        M = -1,
        S = 0,
        P = 1
    }

    // Integer voxel coordinates.
    public struct Int3
    {
        public Int3(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public int Z { get; private set; }
    }
}
