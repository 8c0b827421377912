/// <summary>
/// A Result tagged with the type string "InvalidCommandResult" that carries no further data.
/// </summary>
public class InvalidCommandResult : Result{
    public InvalidCommandResult():base("InvalidCommandResult")
    {

    }
}
