// The example host's scenes, built in code as the engine would load them from scene files.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Build(string name)
    {
        // Unknown names build nothing, so LoadScene then leaves only the objects kept across
        // loads.
        if (name == "Lock") Lock();
        else if (name == "Home") Home();
        else Console.WriteLine("no scene " + name);
    }

    /// <summary>
    /// Each name becomes a new clip in order, so commands pick by position: "music 0" plays
    /// "lock-theme" and "sfx 1" plays "whoosh".
    /// </summary>
    static AudioClip[] Clips(params string[] names) => names.Select(n => new AudioClip(n)).ToArray();

    static void Audio()
    {
        var audio = new GameObject("Audio");
        // SetField fills the manager's private field; with this 1 s transition, the tests see a
        // crossfade finish within 1.1 s.
        Engine.SetField(audio.AddComponent<AudioManager>(), "transitionTime", 1f);
        var bank = audio.AddComponent<AudioBank>();
        bank.audioClips = Clips("lock-theme", "home-theme");
        bank.soundClips = Clips("tap", "whoosh");
    }

    static void Lock()
    {
        var sounds = new GameObject("Sounds");
        sounds.AddComponent<AudioSource>();
        // Clip 1, "unlock", is the one soundToPlay picks below; clip 0 plays once when the lock
        // screen's 2 s wait ends.
        sounds.AddComponent<PlaySoundFromList>().allAudioClips = Clips("notification", "unlock").ToList();
        var screen = new GameObject("LockScreen");
        screen.AddComponent<Image>();
        var lockScreen = screen.AddComponent<LockScreenBehaviour>();
        lockScreen.timeToWait = 2;
        lockScreen.lockedSimple = new Sprite("locked");
        lockScreen.lockedNotification = new Sprite("locked-notification");
        var slider = lockScreen.slider = new GameObject("UnlockSlider").AddComponent<Slider>();
        slider.gameObject.AddComponent<DisableGameObject>().objectToDisable = screen;
        var unlock = slider.gameObject.AddComponent<UnlockAtFullSlide>();
        var sound = slider.gameObject.AddComponent<PlaySoundAtFullSlider>();
        // Both use the same threshold, so a single change that reaches 0.9 both unlocks and plays
        // the sound.
        unlock.unlockValue = sound.unlockValue = 0.9f;
        sound.soundToPlay = 1;
        // Listeners run in the order they were added, on each change of the clamped value; setting
        // the value the slider already has raises nothing.
        slider.onValueChanged.AddListener(_ => unlock.IsSliderAtFull());
        slider.onValueChanged.AddListener(_ => sound.IsSliderAtFull());
        var wallpaper = new GameObject("Wallpaper");
        wallpaper.AddComponent<Image>();
        var fade = new GameObject("Fade");
        fade.AddComponent<Image>();
        fade.AddComponent<FadeInImage>().totalSeconds = 1;
        // Wallpaper is hidden once the fade image is nearly opaque; the tests put the cut between
        // alpha 0.94 and 0.96.
        fade.AddComponent<DisableIfAtFullAlpha>().objectToDisable = wallpaper;
        fade.AddComponent<LoadNewScene>().sceneName = "Home";
        Audio();
    }

    static void Home()
    {
        // Home builds its audio first; the tests expect the Lock scene's manager and a single
        // "Audio" object to be what remains.
        Audio();
        var welcome = new GameObject("Welcome");
        welcome.AddComponent<AudioSource>();
        welcome.AddComponent<PlaySoundOnAwake>().soundClip = new AudioClip("welcome");
        var bar = new GameObject("LoadingBar");
        bar.AddComponent<Slider>();
        bar.AddComponent<AnimateLoadingBar>().timeToWait = 2;
        // The bar fills over 2 s and hides itself at 2.5 s, the moment the switch below shows the
        // battery.
        bar.AddComponent<DisableItselfAfterTimer>().timeToWait = 2.5f;
        var battery = new GameObject("Battery");
        var recharge = battery.AddComponent<ShakeToRecharge>();
        Engine.SetField(recharge, "rechargeSlider", battery.AddComponent<Slider>());
        Engine.SetField(recharge, "accelerationThreshold", 4f);
        Engine.SetField(recharge, "deltaTimeMultiplier", 0.5f);
        // The battery is hidden from the start, so its recharge script does not wake until the
        // switch shows it.
        battery.SetActive(false);
        var swap = new GameObject("Switch").AddComponent<ActivateAtferTime>();
        swap.timeToWait = 2.5f;
        swap.objectToActivate = battery;
        var chime = new GameObject("Chime");
        chime.AddComponent<AudioSource>();
        var later = chime.AddComponent<PlaySoundAfterTime>();
        later.timeToWait = 1;
        later.soundClip = new AudioClip("chime");
        foreach (var name in new[] { "SlotA", "SlotB", "SlotC" })
        {
            var slot = new GameObject(name).AddComponent<AnswerSlot>();
            // These events only print, so the host's drag command shows the order in which they
            // fire.
            slot.OnBeginDragEvent += s => Console.WriteLine("begin drag " + s.name);
            slot.OnDragEvent += s => Console.WriteLine("drag " + s.name);
            slot.OnDropEvent += s => Console.WriteLine("drop " + s.name);
            slot.OnEndDragEvent += s => Console.WriteLine("end drag " + s.name);
        }
    }
}
