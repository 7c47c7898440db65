/*
 * Keeps the apples of the level being played (LevelGenerator fills levelApples in the same order as
 * LevelData.Apples) and this run's state of each. Apples taken in a run are saved only when the
 * level is completed; the level's gold apple is won once every apple of the level has been taken.
 * onGoldAppleLost is raised when the level fails before its gold apple is won.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class ApplesManager : Singleton<ApplesManager>
{
    public List<Apple> levelApples = new List<Apple>();
    public UnityEventT<TemporalAppleData> onAppleAdd = new UnityEventT<TemporalAppleData>();
    public UnityEvent onGoldAppleLost = new UnityEvent();

    public TemporalAppleData[] TemporalApplesData { get; private set; }

    LevelData levelData;

    void Start()
    {
        levelData = LevelManager.Instance.LevelData;
        TemporalApplesData = new TemporalAppleData[levelApples.Count];
        for (int i = 0; i < levelApples.Count; i++)
        {
            TemporalApplesData[i] = new TemporalAppleData();
            levelApples[i].Initialize(TemporalApplesData[i], levelData.GoldAppleObtain);
        }

        LevelManager.Instance.onLevelFail.AddListener(OnLevelFail);
    }

    public void AddApple(Transform apple, TemporalAppleData data)
    {
        data.take = true;
        onAppleAdd.Invoke(data);
        Destroy(apple.gameObject);
    }

    public void SaveCurrentData()
    {
        levelData.UpdateApplesData(TemporalApplesData);
        if (levelData.CurrentAppleCount == levelData.MaxAppleCount)
        {
            levelData.GoldAppleObtain = true;
        }
    }

    void OnLevelFail()
    {
        if (!levelData.GoldAppleObtain) onGoldAppleLost.Invoke();
    }
}
