/*
 * Processes one file request by running, in order, every job flow configured for the file's
 * folder, and feeding each run's returned request into the next. Flows without an action flow or
 * actions are skipped. Each run is told whether more runnable flows follow it. A failure is logged
 * and makes the result false.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WelvoTec;

namespace GarsaTia
{
    public class FileProcessor : ProcessorBase
    {
       
        public FileProcessor(Worker worker) : base(worker)
        {
        }

        public async override Task<bool> Process(FileRequest fileRequest)
        {
            string folder = Path.GetDirectoryName(fileRequest.FileName);
            List<JobFlow> jobConfigs = JobConfigRepo.Instance.GetJobConfig(folder);
            bool isMultipleConfigsAvailable = false;
            int countJobConfigs = 0;
            bool processed = true;
            foreach (var jobConfig in jobConfigs)
            {
                if (jobConfig.ActionFlow != null && jobConfig.ActionFlow.Actions != null)
                {
                    countJobConfigs++;
                    // True while further runnable flows follow. With three runnable flows, counts
                    // 1 and 2 are not above 2, so the flag is true; count 3 is above 2, so the
                    // last run gets false.
                    if (countJobConfigs > jobConfigs.Count(job => job.ActionFlow != null && job.ActionFlow.Actions != null) - 1)
                        isMultipleConfigsAvailable = false;
                    else
                        isMultipleConfigsAvailable = true;
                    try
                    {
                        // Blocks on the result; a failing job is skipped and the chain continues
                        // with the last good request, but the file counts as not processed.
                        fileRequest = ExecutionEngine.Instance.RunJobFlowAction(jobConfig, fileRequest,isMultipleConfigsAvailable).Result;
                    }
                    catch (Exception ex)
                    {
                        ServiceManager.Log("FileProcessor", ex);
                        processed = false;
                    }

                }
            }
            // False when any job failed.
            return processed;
        }
    }
}
