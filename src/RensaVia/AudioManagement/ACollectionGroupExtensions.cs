/*
 * Maps SFX and MUSIC to their names; any other value gives an empty string.
 */
namespace RensaVia.AudioManagement
{
	public static class ACollectionGroupExtensions {

		public static string ToFString(this ACollectionGroup me) {
			switch (me) {
			case ACollectionGroup.SFX:		return "SFX";
			case ACollectionGroup.MUSIC:	return "MUSIC";
			default:						return string.Empty;
			}
		}
	}
}
