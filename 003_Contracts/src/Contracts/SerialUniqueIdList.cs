/*
 * Strongly typed List of SerialUniqueId entries, shown only by count in the debugger.
 */
namespace Contracts
{
	using System.Diagnostics;

	[DebuggerDisplay("Count = {Count}")]
	public class SerialUniqueIdList
        : System.Collections.Generic.List<SerialUniqueId>
	{
	}
}
