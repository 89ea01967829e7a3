/*
 * Each test builds a scene through the host's Scenes.Build and steps the engine a counted number
 * of frames. It then checks sprites, active flags, slider values, alpha, private audio sources
 * read by reflection, and the text the stubs print. The constructor resets the engine and the
 * AudioManager's static instance, and points standard output at a new writer whose matches Printed
 * counts. Frame counts are chosen on either side of the scenes' timings, such as 19 and 20 frames
 * around the lock screen's 2 s wait.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts joined as the example host's scenes join them, on frames of 0.1 s. One class, so the
// tests run one at a time on the engine's one game; each starts from an empty scene.
public class JobTests
{
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Engine.Reset();
        // The field is static, so without this line it would still reference a manager from an
        // earlier test that the engine has already removed.
        AudioManager._instance = null;
        Console.SetOut(output);
        SceneManager.buildScene = Scenes.Build;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step(0.1f);
    }

    /// <summary>
    /// Counts occurrences in all output so far: "sound: PlayOneShot unlock" split on "PlayOneShot
    /// unlock" gives two parts, so 1; matching is case-sensitive, so "unlock" does not match
    /// "Unlocked".
    /// </summary>
    int Printed(string text) => output.ToString().Split(text).Length - 1;

    /// <summary>
    /// Single also fails the test when a name is missing or repeated, so every lookup checks that
    /// the name is unique in the scene.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.Single(o => o.name == name);

    static T Find<T>(string name) => Find(name).GetComponent<T>();

    static AudioSource Source(string field) => (AudioSource)typeof(AudioManager)
        .GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AudioManager._instance);

    [Fact]
    public void LockScreenShowsNotificationAfterWait()
    {
        SceneManager.LoadScene("Lock");
        var image = Find<Image>("LockScreen");

        // 19 frames is 1.9 s, under the 2 s timeToWait; the 20th frame reaches 2 s, swaps the
        // sprite, shows the slider and plays the notification once.
        Frames(19);
        Assert.Equal("locked", image.sprite.name);
        Assert.False(Find("UnlockSlider").activeSelf);
        Frames(1);
        Assert.Equal("locked-notification", image.sprite.name);
        Assert.True(Find("UnlockSlider").activeSelf);
        Assert.Equal(1, Printed("PlayOneShot notification"));
    }

    [Fact]
    public void SlideUnlocksOnlyAtUnlockValue()
    {
        SceneManager.LoadScene("Lock");
        Frames(20);

        // 0.89 is under the 0.9 unlockValue and leaves the screen shown; 0.9 meets it, hides
        // LockScreen and prints "Unlocked" once.
        Find<Slider>("UnlockSlider").value = 0.89f;
        Assert.True(Find("LockScreen").activeSelf);
        Find<Slider>("UnlockSlider").value = 0.9f;
        Assert.False(Find("LockScreen").activeSelf);
        Assert.Equal(1, Printed("Unlocked"));
    }

    [Fact]
    public void FullSlidePlaysItsSound()
    {
        SceneManager.LoadScene("Lock");
        Frames(20);

        Find<Slider>("UnlockSlider").value = 0.5f;
        Assert.Equal(0, Printed("unlock"));
        Find<Slider>("UnlockSlider").value = 1;
        Assert.Equal(1, Printed("PlayOneShot unlock"));
    }

    [Fact]
    public void ListedClipPlaysAndOutOfRangeThrows()
    {
        SceneManager.LoadScene("Lock");
        Frames(1);
        var list = Find<PlaySoundFromList>("Sounds");

        list.PlayAudioClipFromList(1);
        Assert.Equal(1, Printed("PlayOneShot unlock"));
        Assert.Throws<ArgumentOutOfRangeException>(() => list.PlayAudioClipFromList(5));
    }

    [Fact]
    public void FadeEndsOpaque()
    {
        SceneManager.LoadScene("Lock");
        Frames(1);
        // The stub Image starts at alpha 1, so this assert shows that the first frame made the
        // fade image transparent.
        Assert.Equal(0, Find<Image>("Fade").color.a);

        Find<FadeInImage>("Fade").StartFadeInImage();
        Frames(11);
        Assert.Equal(1, Find<Image>("Fade").color.a);
    }

    [Fact]
    public void OpaqueImageHidesTarget()
    {
        SceneManager.LoadScene("Lock");
        var image = Find<Image>("Fade");

        // The cut lies between the two alphas: a frame at 0.94 leaves Wallpaper shown, while a
        // frame at 0.96 hides it.
        image.color = new Color(1, 1, 1, 0.94f);
        Frames(1);
        Assert.True(Find("Wallpaper").activeSelf);
        image.color = new Color(1, 1, 1, 0.96f);
        Frames(1);
        Assert.False(Find("Wallpaper").activeSelf);
    }

    [Fact]
    public void LoadingBarEndsFull()
    {
        SceneManager.LoadScene("Home");

        Frames(10);
        Assert.Equal(0.45f, Find<Slider>("LoadingBar").value, 4);
        Frames(12);
        Assert.Equal(1, Find<Slider>("LoadingBar").value);
    }

    [Fact]
    public void TimedSwapSkipsEmptyTargetAndRepeatsOnEnable()
    {
        SceneManager.LoadScene("Home");
        var battery = Find("Battery");
        var swap = Find<ActivateAtferTime>("Switch");

        // 24 frames is 2.4 s, under the switch's 2.5 s; the 25th activates Battery, and cycling
        // the switch later restarts that timer.
        Frames(24);
        Assert.False(battery.activeSelf);
        Frames(1);
        Assert.True(battery.activeSelf);
        battery.SetActive(false);
        swap.objectToDeActivate = Find("Chime");
        swap.gameObject.SetActive(false);
        swap.gameObject.SetActive(true);
        Frames(24);
        Assert.True(Find("Chime").activeSelf);
        Frames(1);
        Assert.True(battery.activeSelf);
        Assert.False(Find("Chime").activeSelf);
        // A destroyed Battery compares equal to null, and SetActive on it would throw; Chime is
        // still hidden 2.5 s later, so the switch skips the missing target and still handles the
        // other one.
        UnityEngine.Object.Destroy(battery);
        Find("Chime").SetActive(true);
        swap.gameObject.SetActive(false);
        swap.gameObject.SetActive(true);
        Frames(25);
        Assert.False(Find("Chime").activeSelf);
    }

    [Fact]
    public void TimerHidesItsOwnObject()
    {
        SceneManager.LoadScene("Home");

        Frames(24);
        Assert.True(Find("LoadingBar").activeSelf);
        Frames(1);
        Assert.False(Find("LoadingBar").activeSelf);
    }

    [Fact]
    public void DelayedSoundPlaysOnce()
    {
        SceneManager.LoadScene("Home");

        Frames(9);
        Assert.Equal(0, Printed("chime"));
        Frames(20);
        Assert.Equal(1, Printed("PlayOneShot chime"));
    }

    [Fact]
    public void AwakeSoundPlaysOnce()
    {
        SceneManager.LoadScene("Home");

        Frames(10);
        Assert.Equal(1, Printed("PlayOneShot welcome"));
    }

    [Fact]
    public void ShakeAboveThresholdRecharges()
    {
        SceneManager.LoadScene("Home");
        Find("Battery").SetActive(true);

        // (0,2,0) has a squared magnitude of 4, which charges nothing against the threshold of 4;
        // (0,2,1) has 5, and over 1 s with deltaTimeMultiplier 0.5 it charges 0.5.
        Input.acceleration = new Vector3(0, 2, 0);
        Frames(10);
        Assert.Equal(0, Find<Slider>("Battery").value);
        Input.acceleration = new Vector3(0, 2, 1);
        Frames(10);
        Assert.Equal(0.5f, Find<Slider>("Battery").value, 4);
    }

    [Fact]
    public void DragRaisesSlotEvents()
    {
        SceneManager.LoadScene("Home");
        var from = Find<AnswerSlot>("SlotA");

        from.OnBeginDrag(null);
        from.OnDrag(null);
        Find<AnswerSlot>("SlotB").OnDrop(null);
        from.OnEndDrag(null);
        Assert.EndsWith("begin drag SlotA\ndrag SlotA\ndrop SlotB\nend drag SlotA\n", output.ToString());
    }

    [Fact]
    public void LoadKeepsOneAudioManager()
    {
        SceneManager.LoadScene("Lock");
        var first = AudioManager._instance;

        Find<LoadNewScene>("Fade").LoadNewSceneFunc();
        Assert.Contains(Engine.objects, o => o.name == "LoadingBar");
        Assert.DoesNotContain(Engine.objects, o => o.name == "LockScreen");
        Assert.Same(first, AudioManager._instance);
        Assert.Same(first.gameObject, Find("Audio"));
    }

    [Fact]
    public void CrossfadeTakesTurnsAndEndsAtFullVolume()
    {
        SceneManager.LoadScene("Lock");
        Frames(1);
        var bank = Find<AudioBank>("Audio");

        AudioManager._instance.UpdateMusicWithCrossFade(bank.audioClips[0]);
        Frames(11);
        Assert.Equal(1, Source("musicSource1").volume);
        // The sample position set on the playing source shows up on the second source once the
        // next track starts, so playback continues from the same place.
        Source("musicSource1").timeSamples = 4800;
        AudioManager._instance.UpdateMusicWithCrossFade(bank.audioClips[1]);
        Assert.Equal(4800, Source("musicSource2").timeSamples);
        Frames(11);
        Assert.False(Source("musicSource1").isPlaying);
        Assert.Equal("home-theme", Source("musicSource2").clip.name);
        Assert.True(Source("musicSource2").isPlaying);
        Assert.Equal(1, Source("musicSource2").volume);
    }

    [Fact]
    public void BankClipsPlayAsMusicAndOverlappingEffects()
    {
        SceneManager.LoadScene("Lock");
        Frames(1);
        var bank = Find<AudioBank>("Audio");

        AudioManager._instance.UpdateMusicWithCrossFade(bank.audioClips[0]);
        AudioManager._instance.PlaySFX(bank.soundClips[1]);
        AudioManager._instance.PlaySFX(bank.soundClips[1]);
        Assert.Equal(2, Printed("PlayOneShot whoosh"));
        Assert.True(Source("musicSource1").isPlaying);
    }
}
