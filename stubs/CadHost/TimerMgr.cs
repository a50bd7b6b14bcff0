// Stand-in for the host's TimerMgr (held by the UI-core module's native half through a GC handle): not the real host.
public class TimerMgr
{
}
