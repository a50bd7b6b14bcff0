// Stand-in for the host's Watcher (held by the UI-core module's native half through a GC handle): not the real host.
public class Watcher
{
}
