/*
 * Gives NavbusInfoData a public parameterless constructor with an empty body.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	public partial class NavbusInfoData
	{
		public NavbusInfoData()
		{
		}
	}
}
