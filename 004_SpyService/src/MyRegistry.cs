/*
 * Schedules the OCR job and the worker job to run every minute, each skipping a run while its
 * previous one is still going.
 */
using FluentScheduler;

namespace SpyService
{
	public class MyRegistry : Registry
	{

        public MyRegistry()
        {
            CreateJobs();
        }

        private void CreateJobs()
        {
            Schedule(new OcrJob2()).WithName("OcrJob").NonReentrant().ToRunEvery(1).Minutes();
            Schedule(new WorkerJob()).WithName("WorkerJob").NonReentrant().ToRunEvery(1).Minutes();
        }
    }
}
