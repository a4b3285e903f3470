/// <summary>
/// Adds nothing to HexCtrl except a parameterless constructor that runs HexCtrl's.
/// </summary>
public class HexCtrlOff : HexCtrl
{
    public HexCtrlOff()
    {

    }
}
