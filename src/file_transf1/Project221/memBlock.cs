using System.Runtime.CompilerServices;
using System.Windows.Forms;
using evvera;

public class memBlock
{
	public string Name;

	public uint Address;

	public memPos[] Positions;

	public memBlock()
	{
	}
}
