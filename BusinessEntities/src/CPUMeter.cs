using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Utility class for windows performance counters for process cpu usage. This class
    /// can be used to sample the cpu usage of the current process or an external process.
    /// Note that PerformanceCounters are very inefficient, so do not use this piece of
    /// code in production. Other techniques should be used to retrieve cpu utilization
    /// level.
    /// </summary>
    [Serializable]
    public class CPUMeter: IDisposable, ISerializable
    {
        /// <summary>
        /// The baseline that each reading is measured against.
        /// </summary>
        private CounterSample _startSample;
        private PerformanceCounter _cnt;

        /// <summary>
        /// Default constructor. Sets up counters for the current process. Is typically
        /// a bit more efficient than to create counters for an external process.
        /// </summary>
        public CPUMeter()
        {
            string _currentInstance = GetCurrentProcessInstanceName();
            // Opened read-only, so the counter only samples and never writes.
            _cnt = new PerformanceCounter("Process", "% Processor Time", _currentInstance, true);
            // Takes the first baseline, so the first reading covers the time from construction to
            // the call.
            this.ResetCounter();
        }

        /// <summary>
        /// Creates a new CPU usage sampler for a given external Process id (PID).
        /// </summary>
        /// <param name="pid">The PID of the process to probes.</param>
        public CPUMeter(int pid)
        {
            string instanceName = CPUMeter.GetProcessInstanceName(pid);
            _cnt = new PerformanceCounter("Process", "% Processor Time", instanceName, true);
            this.ResetCounter();
        }

        /// <summary>
        /// Resets the performance counter
        /// </summary>
        public void ResetCounter()
        {
            // Later readings average over the interval starting at this sample.
            _startSample = _cnt.NextSample();
        }

        /// <summary>
        /// Read the cpu utilization in percent of total cpu resources.
        /// </summary>
        /// <returns></returns>
        public double GetCpuUtilization()
        {
            // The baseline is not moved here, so each result is the average since the last
            // ResetCounter, not since the previous reading.
            CounterSample endSample = _cnt.NextSample();
            double diff = endSample.RawValue - _startSample.RawValue;
            // The raw values are processor time and wall time, both in 100 ns units. For example,
            // 5,000,000 units of CPU time over 10,000,000 units of wall time gives 50. The process
            // counter adds time across all cores, so the result can exceed 100. If the two samples
            // share a timestamp, the division is by zero and gives NaN or infinity.
            double totDiff = endSample.TimeStamp100nSec - _startSample.TimeStamp100nSec;
            double pct = (diff / totDiff) * 100.0;
            return pct;
        }

        /// <summary>
        /// This method is used to extract the correct performance counter instance name
        /// for the current process. This is needed since the Windows XP SP2which will enumerate
        /// multiple processes with the same name.
        /// </summary>
        /// <returns></returns>
        private static string GetCurrentProcessInstanceName()
        {
            Process p = Process.GetCurrentProcess();
            int pid = p.Id;
            return GetProcessInstanceName(pid);
        }

        /// <summary>
        /// This method is used to extract the correct performance counter instance name
        /// for a given pid. This is needed since the Windows XP SP2 will enumerate
        /// multiple processes with the same name.
        /// </summary>
        /// <returns></returns>
        private static string GetProcessInstanceName(int pid)
        {
            // Each instance name is probed with its own counter, so the cost grows with the number
            // of running processes.
            PerformanceCounterCategory procCategory = new PerformanceCounterCategory("Process");
            string[] instances = procCategory.GetInstanceNames();
            
            foreach (string instance in instances) 
            {
                using(PerformanceCounter perfCounter = new PerformanceCounter("Process","ID Process",instance,true)) 
                {
                    // The process id counter value is read raw and compared to the pid as an int.
                    int val = (int) perfCounter.RawValue;
                    if (val == pid)
                        return instance;
                }				
            }

            // Reached only when no instance reports the pid, for example when the process has
            // exited.
            throw new Exception("Could not find performance counter instance name for current process. This is truly strange ...");
        }

        /// <summary>
        /// Disposes the PerformanceCounter object
        /// </summary>
        public void Dispose() 
        {
            // Disposes the counter only when one was created.
            if (_cnt != null)
                _cnt.Dispose();
        }

        #region ISerializable Members

        /// <summary>
        /// Constructor to deserialize an instance of this class after serialization
        /// </summary>
        /// <param name="info">The serialization info section of the object serialized</param>
        /// <param name="context">The stream where this instance was serialized</param>
        public CPUMeter(SerializationInfo info, StreamingContext context)
        {
            //Deserialize the object
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Method to Serialize an instance of this object
        /// </summary>
        /// <param name="info">The serialization info section of the object to be serialized</param>
        /// <param name="context">Thre stream where the instance should be serialized</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Serialize the object
            SerializationHelper.serializeObject(info, this);
        }

        #endregion
    }
}
