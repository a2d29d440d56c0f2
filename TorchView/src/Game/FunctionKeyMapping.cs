/*
 * Pairs a function key with a uuid; ToString shows "Not mapped" when uuid is -1, otherwise the
 * uuid.
 */
using System;

namespace TorchView.Game
{
	public sealed class FunctionKeyMapping
	{
		public long uuid { get; set; }

		public long unknown { get; set; }

		public FunctionKey FunctionKey { get; set; }

		public override string ToString()
		{
			return uuid == -1 ? String.Format("{0}: Not mapped", FunctionKey) : String.Format("{0}: {1}", FunctionKey, uuid);
		}
	}
}
