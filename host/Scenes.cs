// How each scene and prefab is built: what Unity would read from the scene and prefab files.
namespace Host
{
	public static partial class Scenes
	{
		public static void Register()
		{
		}
	}
}
