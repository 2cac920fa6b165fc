// Stand-in for Foundation.ModelNotImplementedException (iOS SDK): thrown by a model class's member
// that a managed subclass must implement.
namespace Foundation {
	public class ModelNotImplementedException : Exception {
		public ModelNotImplementedException () { }
	}
}
