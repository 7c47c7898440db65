/*
 * Audio collections fall into two groups: SFX (0) and MUSIC (1).
 */
namespace RensaVia.AudioManagement;

public enum ACollectionGroup
{
	SFX,
	MUSIC
}
