/*
 * Base for pooled mini game items that scroll down each frame and leave the pool once they fall
 * below unusePosition. Subclasses change this through UpdateTick and OnUnusePositionAchieve.
 */
using UnityEngine;

public abstract class MiniGameItemBase : PoolObject
{
    public float unusePosition = -1100;
    public float additionalSpeed;
    public bool ignoreCollisions;
    public bool isAddSpeed;

    public float CurrentSpeed
    {
        get;
        set;
    }

    void SetPosition()
    {

    }

    protected void Update()
    {
        // Movement freezes on game over. Pause stops it through zero speeds instead.
        if (MiniGameController.Instance.IsGameOver)
            return;

        // An item at speed 1000 with extra speed 200 moves 20 units per frame at 60 fps.
        transform.localPosition += Vector3.down * (CurrentSpeed + additionalSpeed) * Time.deltaTime;
        if (transform.localPosition.y < unusePosition)
            OnUnusePositionAchieve();

        UpdateTick();
    } 

    protected virtual void UpdateTick()
    {
        
    }

    protected virtual void OnUnusePositionAchieve()
    {
        OnUnuseByPool();
    }
}
