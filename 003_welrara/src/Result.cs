/// <summary>
/// Base result tagged by a type string and carrying the commands offered next. addCommands appends
/// them in argument order and keeps duplicates.
/// </summary>
public class Result{

    public readonly string type;

    public Result():this("Result")
    {

    }

	public System.Collections.Generic.List<Command> availableCommands = new System.Collections.Generic.List<Command> ();

    public Result(string type)
    {
        this.type = type;
    }

	public void addCommands(params Command[] commands)
	{
		foreach (Command c in commands)
		{
			availableCommands.Add(c);
		}
	}
}
