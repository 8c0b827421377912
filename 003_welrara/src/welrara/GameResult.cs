/*
 * Base for results that carry a total win and a short history text.
 */
namespace welrara
{
    public abstract class GameResult : Result{

        public abstract int GetTotalWin();
        public abstract string GetHistoryString();

        public GameResult(string type):base(type)
        {

        }
    }
}
