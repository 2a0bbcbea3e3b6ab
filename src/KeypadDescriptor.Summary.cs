using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// A value type, so every copy stands alone.
	/// </summary>
	public partial struct KeypadDescriptor
	{
	}
}
