using System.Threading.Tasks;

namespace GarsaTia
{
    /// <summary>
    /// A processor handles one file request for the worker that created it.
    /// </summary>
    public abstract class ProcessorBase
    {
        protected readonly Worker worker;

        protected ProcessorBase(Worker worker)
        {
            this.worker = worker;
        }

        public abstract Task<bool> Process(FileRequest fileRequest);
    }
}
