// Stand-in for ObjCRuntime.TrampolineBlockBase (iOS SDK): the managed side of a native block that
// managed code calls.
namespace ObjCRuntime {
	public abstract unsafe class TrampolineBlockBase {
		readonly IntPtr blockPtr;

		protected TrampolineBlockBase (BlockLiteral* block)
		{
			blockPtr = (IntPtr) block;
		}

		protected IntPtr BlockPointer => blockPtr;

		/// <summary>The managed delegate a block was made from (when it was made by managed code), else null.</summary>
		protected static object GetExistingManagedDelegate (IntPtr block)
		{
			if (!BlockLiteral.IsManagedBlock (block))
				return null;
			return BlockLiteral.GetTarget<Delegate> (block);
		}
	}
}
