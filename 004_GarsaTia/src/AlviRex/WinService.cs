/*
 * Runs as a Windows service that starts the shared service manager at start-up and then polls it
 * every thirty seconds. Each tick retries the start if it has not succeeded yet, reports liveness,
 * fetches the job flows, and compares them with the cached ones. When they differ, it collects the
 * folders to trigger, replaces the cache and reloads service data. One cancellation token source
 * is shared by start, reload and stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Timers;
using Newtonsoft.Json;
using GarsaTia;
using WelvoTec;

namespace AlviRex
{
    partial class WinService : ServiceBase
    {
        System.Threading.CancellationTokenSource cts = new System.Threading.CancellationTokenSource();
        private System.Timers.Timer timer;
        private bool _started;
        private readonly object tickLock = new object();
        public WinService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            // A failed start leaves _started false, and later ticks retry it.
            _started = GarsaTia.ServiceManager.Instance.StartService(cts.Token);

            // Create a timer and set a thirty second interval.  
            timer = new System.Timers.Timer();
            // Interval is in milliseconds: 30000 is thirty seconds.
            timer.Interval = 30000;

            // Hook up the Elapsed event for the timer.   
            timer.Elapsed += timer_Elapsed;
            timer.AutoReset = true;
            timer.Enabled = true;
        }

        protected override void OnStop()
        {
            GarsaTia.ServiceManager.Instance.SaveMachine(false);
            timer.Enabled = false;
            timer.Elapsed -= timer_Elapsed;
            timer.Dispose();
            timer = null;
            // Cancellation comes last, after state is saved and the timer is gone.
            cts.Cancel();
        }
     
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // One tick at a time: a tick that comes while a start or reload still runs is skipped,
            // so they do not run beside themselves.
            if (!System.Threading.Monitor.TryEnter(tickLock))
                return;
            try
            {
                if (!_started)
                {
                    _started = GarsaTia.ServiceManager.Instance.StartService(cts.Token);
                }

                if (_started)
                {

                    GarsaTia.ServiceManager.Instance.IsAlive();

                    List<JobFlow> newJobFlows = GarsaTia.ServiceManager.Instance.GetJobFlows();
                    List<JobFlow> oldJobFlows = GarsaTia.JobConfigRepo.Instance.JobFlowConfigs;

                    if (IsJobFlowUpdated(newJobFlows, oldJobFlows))
                    {
                        // Folder locations are taken before the cached flows are replaced.
                        List<string> folderLocations = JobConfigRepo.Instance.GetFolderLocationsToTrigger();
                        GarsaTia.JobConfigRepo.Instance.JobFlowConfigs = newJobFlows;
                        GarsaTia.ServiceManager.Instance.ReloadServiceData(cts.Token, folderLocations);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(tickLock);
            }
        }

        /// <summary>
        /// A count mismatch decides at once; otherwise flows are compared by position through their
        /// JSON text, so the same two flows in swapped order count as updated.
        /// </summary>
        public static bool IsJobFlowUpdated(List<JobFlow> newJobFlows, List<JobFlow> oldJobFlows)
        {
            if (newJobFlows.Count != oldJobFlows.Count)
                return true;

            for (int i = 0; i < newJobFlows.Count; i++)
            {
                if (!JsonConvert.SerializeObject(newJobFlows[i]).Equals(JsonConvert.SerializeObject(oldJobFlows[i])))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls only OnStart, so the start path can run outside the service controller.
        /// </summary>
        internal void TestStartupAndStop(string[] args)
        {
            this.OnStart(args);
        }

       
    }
}
