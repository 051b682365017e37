namespace AnalyticalVolumes
{
    /// <summary>
    /// Put your application constants in this file.
    /// </summary>
    public class Conventions
    {
        public static int OuterSpaceId
        {
            get
            {
                return 1;
            }
        }
  }
}
