/*
 * Constructing an instance increments the server's object count; finalizing decrements it, then
 * calls Server.ExitIf.
 */
using System.Runtime.InteropServices;


namespace ASCOM.PerseusServer
{
	[ComVisible(false)]
	public class ReferenceCountedObjectBase
	{
		public ReferenceCountedObjectBase()
		{
			Server.CountObject();
		}

		~ReferenceCountedObjectBase()
		{
			Server.UncountObject();
			Server.ExitIf();
		}
	}
}
