/*
 * Timers, memory tracking and logging that a run reports through; StartTimer returns the id that
 * EndTimer takes.
 */
using System;

namespace AnalyticalVolumes.Interfaces
{
    public interface IStatistics
    {
        void StartMemoryAllocationTracking();
        long EndMemoryAllocationTracking();
        int StartTimer();
        TimeSpan EndTimer(int timerId);
        void Log(string message);
        void LogAccumulators();
    }
}
