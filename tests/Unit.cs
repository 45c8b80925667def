/*
 * Declares an empty class with a fixed GUID for the registry writer to register.
 */
using System.Runtime.InteropServices;

namespace Sample
{
	/// <summary>
	/// Type.GUID returns this value, which the writer emits as the braced, upper-case CLSID.
	/// </summary>
	[Guid("0A1B2C3D-4E5F-4061-8293-A4B5C6D7E8F9")]
	public class Unit
	{
	}
}
