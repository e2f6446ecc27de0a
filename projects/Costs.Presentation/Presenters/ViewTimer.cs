using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// A timer on the UI thread for periodic work of a view's presenter: every period it runs the given asynchronous
    /// action, never two runs at once (a tick that comes while the previous run is still going is skipped); a failed run
    /// is logged under the timer's name and the timer goes on.
    /// </summary>
    public class ViewTimer : IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly Func<Task> action;
        private readonly string name;
        private readonly Timer timer;
        private bool running;

        public ViewTimer(Func<Task> action, TimeSpan period, string name, bool start)
        {
            this.action = action;
            this.name = name;
            timer = new Timer { Interval = (int)Math.Max(1, Math.Min(int.MaxValue, period.TotalMilliseconds)) };
            timer.Tick += OnTick;
            if (start)
            {
                timer.Start();
            }
        }

        public void Start() => timer.Start();

        public void Stop() => timer.Stop();

        private async void OnTick(object sender, EventArgs e)
        {
            if (running)
            {
                return;
            }
            running = true;
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "{0}: {1}", name, ex.Message);
            }
            finally
            {
                running = false;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
