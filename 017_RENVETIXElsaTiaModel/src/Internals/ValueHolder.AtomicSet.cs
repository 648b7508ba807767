/*
 * Atomically replaces the holder stored in a field with Interlocked.Exchange and returns the new
 * holder, not the replaced one.
 */
using System.Threading;

namespace RENVETIX.ElsaTia.Model.Internals
{
	public static class ValueHolder
	{
		public static ValueHolder<TValue> Set<TValue>(ref ValueHolder<TValue> valueHolderField, ValueHolder<TValue> valueHolder)
		{
			Interlocked.Exchange(ref valueHolderField, valueHolder);
			return valueHolder;
		}
	}
}
