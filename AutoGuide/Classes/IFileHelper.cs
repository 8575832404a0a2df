/*
 * Contract mapping a file name to a local file path, resolved by an implementation.
 */
namespace AutoGuide.Classes
{
	public interface IFileHelper
	{
		string GetLocalFilePath(string filename);
	}
}
