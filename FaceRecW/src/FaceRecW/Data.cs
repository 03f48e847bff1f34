/*
 * Declares an empty internal Data class with only a parameterless constructor.
 */
namespace FaceRecW
{
	class Data
	{
		public Data()
		{
		}
	}
}
