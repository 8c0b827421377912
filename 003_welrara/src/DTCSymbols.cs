/// <summary>
/// Named Symbol instances that the DTC reel strips and pay table refer to, each built once from its
/// own name string.
/// </summary>
public class DTCSymbols
{
    public DTCSymbols()
    {

    }

    public static Symbol RHOMB = new Symbol("RHOMB");
    public static Symbol LEMON = new Symbol("LEMON");
    public static Symbol CHERRY = new Symbol("CHERRY");
    public static Symbol ORANGE = new Symbol("ORANGE");
    public static Symbol PLUM = new Symbol("PLUM");
    public static Symbol BELL = new Symbol("BELL");
    public static Symbol SEVEN = new Symbol("SEVEN");
    public static Symbol MERKURSUN = new Symbol("MERKURSUN");
}
