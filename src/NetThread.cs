using System.Threading;

/// <summary>
/// Base of the connection strategies: Run starts ThreadProc on a background thread with the
/// strategy itself as its argument, and the thread loops until SetTerminateFlag is called.
/// </summary>
public class NetThread
{
    private Thread m_thread;
    private volatile bool m_bTerminate;

    public void Run()
    {
        m_bTerminate = false;
        m_thread = new Thread(ThreadProc);
        m_thread.IsBackground = true;
        m_thread.Start(this);
    }

    public void SetTerminateFlag() { m_bTerminate = true; }
    public bool IsTerminateFlagSet() { return m_bTerminate; }

    protected virtual void ThreadProc(object obj) { }
    public virtual void UpdateStream() { }
}
