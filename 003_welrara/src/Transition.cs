/// <summary>
/// A named edge that points to the State it leads to. Name and target are fixed at construction.
/// </summary>
public class Transition {

    public readonly string name;
    public readonly State destinationState;

    public Transition(string name, State destinationState)
    {
        this.name = name;
        this.destinationState = destinationState;
    }
}
