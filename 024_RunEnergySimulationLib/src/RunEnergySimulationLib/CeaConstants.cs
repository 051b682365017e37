/*
 * Declares one shared integer constant with the value -1.
 */
namespace RunEnergySimulationLib
{
    public static class CeaConstants
    {
        /// <summary>
        /// Being const, the value is copied into each calling assembly when it compiles.
        /// </summary>
        public const int ID_UNDEFINED = -1;
    }
}
