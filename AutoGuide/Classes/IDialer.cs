/*
 * Contract for dialing a number string, with the implementation returning a boolean.
 */
namespace AutoGuide.Classes
{
	public interface IDialer
	{
		bool Dial(string number);
	}
}
