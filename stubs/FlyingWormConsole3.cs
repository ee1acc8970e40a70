// Stand-in for the remote debug console's namespace, imported by customers_saladBar and unused.
namespace FlyingWormConsole3
{
	public class RemoteConsole { }
}
