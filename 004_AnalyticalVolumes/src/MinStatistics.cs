/*
 * Implements IStatistics with one Stopwatch per StartTimer call, whose id is its list index, and a
 * single memory baseline.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AnalyticalVolumes.Interfaces;

namespace AnalyticalVolumes
{
    // Minimal statistics: timers, memory used since tracking started, and a log on the console.
    public class MinStatistics : IStatistics
    {
        private List<Stopwatch> _timers = new List<Stopwatch>();
        private long _memoryAtStart;

        public void StartMemoryAllocationTracking()
        {
            // GetTotalMemory(false) forces no collection, so the difference can include
            // uncollected garbage and can be negative.
            _memoryAtStart = GC.GetTotalMemory(false);
        }

        public long EndMemoryAllocationTracking()
        {
            return GC.GetTotalMemory(false) - _memoryAtStart;
        }

        public int StartTimer()
        {
            _timers.Add(Stopwatch.StartNew());
            // Ids are never reused; an ended Stopwatch stays in the list, so the second StartTimer
            // returns 1 even after timer 0 ended.
            return _timers.Count - 1;
        }

        public TimeSpan EndTimer(int timerId)
        {
            _timers[timerId].Stop();
            return _timers[timerId].Elapsed;
        }

        public void Log(string message)
        {
            Console.WriteLine(message);
        }

        // MinStatistics keeps no accumulators.
        public void LogAccumulators()
        {
        }
    }
}
