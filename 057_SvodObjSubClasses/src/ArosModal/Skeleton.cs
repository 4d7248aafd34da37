/*
 * Exposes a static ModalInit delegate field and a static method that takes a ModalInitDelegate.
 */
using System.Runtime.CompilerServices;

namespace ArosModal
{
	public static partial class Skeleton
	{
		public static ModalInitDelegate ModalInit;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DelegateInitialize(ModalInitDelegate procModalInit)
		{
			ModalInit = procModalInit;
		}
	}
}
