/// <summary>
/// When its hits run out, spawns a coin hiddenItemPosition units above itself through the tutorial
/// or normal level manager, then destroys itself without spawning hiddenItem.
/// </summary>
public class CoinBox : Damagable
{
    public override void AutoDestroy()
    {
        if (LevelManager.Instance.tutorialMode == false)
        {
            LevelManager.Instance.InstantiateCoin(transform.position + UnityEngine.Vector3.up * this.hiddenItemPosition);
        }
        else
        {
            LevelTutorialManager.Instance.InstantiateCoin(transform.position + UnityEngine.Vector3.up * this.hiddenItemPosition);
        }
        Destroy(base.gameObject);
    }
}
