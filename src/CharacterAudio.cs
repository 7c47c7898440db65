/// <summary>
/// Plays the character's sound effects from the audio manager's collections, alternating between
/// two flip sounds on successive flips.
/// </summary>
public class CharacterAudio : CharacterBase {

    private int flipSoundIndex;

    public void PlayFlipSound() {
        Hyper.AudioManager.PlaySoundFromCollection(flipSoundIndex == 0 ? RensaVia.AudioManagement.ACollectionType.Flip01 : RensaVia.AudioManagement.ACollectionType.Flip02);
        flipSoundIndex = flipSoundIndex + 1;
        // Wraps at 2, so calls go Flip01, Flip02, Flip01, and so on.
        if (flipSoundIndex == 2) flipSoundIndex = 0;
    }

    public void PlayCoinPickupSound() {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.CoinPickup);
    }

    public void PlayJigsawPickupSound() {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.JigsawPickup);
    }

    public void PlayDeathSound() {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.Death);
    }

    public void PlayFinishSound() {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.FinishClaps);
    }

}
