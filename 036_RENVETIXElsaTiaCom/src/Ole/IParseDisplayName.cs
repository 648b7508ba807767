using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

// ReSharper disable InconsistentNaming

namespace RENVETIX.ElsaTia.Com.Ole;
	
	/// <summary>
	/// Keep the single member's position, since it is the only slot after the IUnknown methods in
	/// the vtable. The display name goes out as a null-terminated UTF-16 string. pchEaten is
	/// marshaled as an unsigned four-byte value into a signed int. The moniker type is
	/// Com.IMoniker, the project's own declaration, not the ComTypes one imported above; the two
	/// are different managed types.
	/// </summary>
	[ComImport,
	Guid("0000011a-0000-0000-C000-000000000046"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IParseDisplayName
	{
		// 
		// * <summary>Parses the displayable version of a moniker's display name.</summary>
		
		// * <param name="pbc">Pointer to the IBindCtx interface on the bind context object. 
		// * The bind context object is a temporary repository for bind information shared between clients
		// * and handlers of a moniker. </param>
		// * <param name="pszDisplayName">The displayable representation of the string to be converted into a moniker.
		// * The format of displayable names is determined by each moniker.</param>
		// * <param name="pchEaten">Receives the number of characters of display name that were parsed.</param>
		// * <param name="ppmkOut">The resultant moniker constructed.</param>
		// * <returns> Returns S_OK if successful, otherwise an error code.</returns>
		// @method_name ParseDisplayName::ParseDisplayName 
		[PreserveSig]
			HRESULT ParseDisplayName(
				
			[In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc,
			[In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName,
			[MarshalAs(UnmanagedType.U4)] out int pchEaten,
			[MarshalAs(UnmanagedType.Interface)] out Com.IMoniker ppmkOut);
	}
