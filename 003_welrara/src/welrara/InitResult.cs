/*
 * Result that carries the initial symbol matrix, tagged "InitResult".
 */
namespace welrara
{
	public class InitResult : Result {

		public Matrix matrix;

		public InitResult(Matrix matrix):base("InitResult")
		{
			this.matrix = matrix;
		}

		public override string ToString()
		{
			return string.Format("[InitResult: matrix={0}]", matrix);
		}
	}
}
