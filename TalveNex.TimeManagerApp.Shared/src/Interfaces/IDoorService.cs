/*
 * Declares a disposable door service with keys, initialization by installation id, cleanup, and a
 * cancellable door opening.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
	public interface IDoorService : IDisposable
	{
		string PublicKey { get; }
		string MobileKey { get; set; }
		bool Initialized { get; }
		Task InitializeService(string installationId);
		void Cleanup();
		Task<bool> OpenDoor(CancellationToken token);
	}
}
