/*
 * Rolling rock item that plays its animation while the game runs and stops animation and sound on
 * pause or game over. It follows controller state and effects volume through events, and its
 * rolling sound starts only when the controller calls PlaySound.
 */
using UnityEngine;

public class MiniGameMovingBarrier : MiniGameItemBase
{
    public SpriteRendererAnimation spriteAnimation;
    public AudioSource audioSource;

    // Use this for initialization
    void Start()
    {        
        // Subscribed once in Start and removed in OnDestroy, so a pooled instance keeps reacting
        // each time it is reused.
        MiniGameController.Instance.onGameStateChange += OnGameStateChange;
        AudioController.Instance.onEffectsVolumeChange += OnVolumeChange;
        audioSource.clip = AudioController.SoundList.miniGameBarrelRoll;
        OnGameStateChange();
        OnVolumeChange();
    }

    void OnGameStateChange()
    {
        // Instances that are out of the pool ignore state changes.
        if (!isUsingByPool)
            return;

        if (MiniGameController.Instance.IsGameOver || MiniGameController.Instance.IsPause)
        {
            // Stopping halts the sound, but resuming only restarts the animation; the sound plays
            // again only through PlaySound.
            spriteAnimation.Stop();
            audioSource.Stop();
        }
        else
            spriteAnimation.Play();
    }

    public override void OnUnuseByPool()
    {
        base.OnUnuseByPool();

        audioSource.Stop();
    }

    public override void OnUseByPool()
    {
        base.OnUseByPool();

        // Reuse starts silent, leaving the sound to PlaySound.
        audioSource.Stop();
        spriteAnimation.Play();
    }

    void OnVolumeChange()
    {
        audioSource.volume = AudioController.EffectsVolume;
    }

    void OnDestroy()
    {
        MiniGameController.Instance.onGameStateChange -= OnGameStateChange;
        AudioController.Instance.onEffectsVolumeChange -= OnVolumeChange;
    }

    public void PlaySound()
    {
        audioSource.Play();
    }
}
