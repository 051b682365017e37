// Stand-in for the CAD host's ASHRAE table calculation server of duct fittings: only the folder of
// its tables (*.tbl and AshraeGraphics.dll), which the run sets.
namespace FittingAndAccessoryCalculationManaged
{
    public class AshraeTableDuctPressureDropCalculator
    {
        /// <summary>The run's part: the folder the host installed the tables in.</summary>
        public static string TableDirectory { get; set; }

        public static string getASHRAETableDirectory()
        {
            return TableDirectory;
        }
    }
}
