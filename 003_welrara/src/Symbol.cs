/// <summary>
/// A reel symbol, known by its name; symbols of the same name are equal, so a symbol parsed back
/// from Matrix.Serialize still finds its pay group.
/// </summary>
public class Symbol
{
    public readonly string name;

    public Symbol(string name)
    {
        this.name = name;
    }

    public bool Matches(Symbol other)
    {
        return Equals(other);
    }

    public override bool Equals(object obj)
    {
        Symbol symbol = obj as Symbol;
        return symbol != null && symbol.name == name;
    }

    public override int GetHashCode()
    {
        return name.GetHashCode();
    }

    public override string ToString()
    {
        return name;
    }
}
