/*
 * Audio collection identifiers: Miaus through MudHazardExit take implicit values 0–19.
 */
namespace RensaVia.AudioManagement;

public enum ACollectionType
{
	Miaus,
	AppleCountScoreBoard1,
	AppleCountScoreBoard2,
	AppleCountScoreBoard3,
	ApplePickup,
	ButtonPress,
	CloseButtonPress,
	CoinPickup,
	Death,
	FinishClaps,
	GoldenAppleScoreBoard,
	JigsawPickup,
	LevelCompleteScreenOpen,
	MetalBoxCollision,
	MovementA,
	MovementB,
	PlayButtonPress,
	GachaStart,
	MudHazard,
	MudHazardExit,
	JigsawScoreboard = 51052,
	JigsawObtain = 51058,
	GenericCollision = 15356,
	PigHurt = 692064,
	/// <summary>
	/// Counts on from PigHurt, so Flip01 is 692065 and Flip02 is 692066.
	/// </summary>
	Flip01,
	Flip02
}
