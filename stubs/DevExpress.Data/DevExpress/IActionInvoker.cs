// Stand-in for the messenger's IActionInvoker (DevExpress.Data package).
namespace DevExpress {
	/// <summary>
	/// Delivers a message to one recipient's action.
	/// </summary>
	public interface IActionInvoker {
		object Target { get; }
		bool IsAlive { get; }
		void ExecuteIfMatched(object message);
	}
}
