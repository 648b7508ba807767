using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	internal static class ArrayToVARIANTHelper
	{
		// The size of the Marshaled variant
		static readonly int VariantSize;
		
		static ArrayToVARIANTHelper()
		{
			// With Pack = 1, the field that follows the marshaled object starts right where the
			// VARIANT ends, so its offset is the VARIANT size.
			VariantSize = (int)Marshal.OffsetOf(typeof(FindSizeOfVariant), "b".NlsNeutral());
		}
		
		// Makes the array into a Marshaled pointer
		public static IntPtr ArrayToVARIANTVector(object[] args)
		{
			var pMem = IntPtr.Zero;
			// This is declared outside the try so that the catch can free exactly the variants
			// converted before the failure.
			int i = 0;
			
			try
			{
				int count = args.Length;
				// Checked, so an overflowing size throws instead of allocating a block that is too
				// small.
				pMem = Marshal.AllocCoTaskMem(checked(count * VariantSize));
				for (i = 0; i < count; i++)
				{
					Marshal.GetNativeVariantForObject(args[i], pMem + checked(VariantSize * i));
				}
			}
			catch
			{
				// Free the variants converted so far
				if (pMem != IntPtr.Zero)
				{
					FreeVARIANTVector(pMem, i);
				}
				
				throw;
			}
			
			return pMem;
		}
		
		// Clears each variant and frees the vector
		public static void FreeVARIANTVector(IntPtr mem, int len)
		{
			HRESULT hrFail = HRESULT.S_OK;
			
			for (int i = 0; i < len; i++)
			{
				HRESULT hr = HRESULT.S_OK;
				hr = RENVETIX.ElsaTia.Com.NativeMethods.VariantClear(mem + checked(VariantSize * i));
				// The first failure is kept, but every variant is still cleared and the block is
				// freed before it is thrown.
				if (hrFail.Succeeded && hr.Failed)
				{
					hrFail = hr;
				}
			}
			
			Marshal.FreeCoTaskMem(mem);
			if (hrFail.Failed)
			{
				hrFail.ThrowException();
			}
		}
		
		// Will have the same size as the Marshaled VARIANT
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct FindSizeOfVariant
		{
			[MarshalAs(UnmanagedType.Struct)]
			public object var;
			public byte b;
		};
	}
}
