// Example host: loads the scenes of Scenes.cs, then feeds frames and the user's commands, one a line
// from standard input, and prints the scene's live objects after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Invariant culture makes float.Parse accept numbers with a dot and Show print them with one,
// whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
SceneManager.buildScene = Scenes.Build;
SceneManager.LoadScene("Lock");
Engine.Step(0); // the first frame, shown before the user can touch anything
Show();
// Show runs after every line, including failed ones, and the loop ends when input closes and
// ReadLine returns null.
for (string line; (line = Console.ReadLine()) != null; Show())
{
    Console.WriteLine("> " + line);
    try
    {
        Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }
    catch (Exception e)
    {
        // A bad command, such as a missing word or an unparsable number, throws; its exception
        // type and message are printed and the next line is read.
        Console.WriteLine($"{e.GetType().Name}: {e.Message}");
    }
}

void Run(string[] w)
{
    switch (w.FirstOrDefault())
    {
        case "wait":
            // Seconds become 1/60 s steps, rounded: "wait 0.5" runs 30 steps, "wait 0.01" rounds
            // 0.6 up to one step, and zero or less runs none.
            for (int i = (int)Math.Round(float.Parse(w[1]) * 60); i > 0; i--) Engine.Step(1 / 60f);
            break;
        case "slide":
            var slider = Find(w[1])?.GetComponent<Slider>();
            // The comparison with false is only true for a found, hidden slider; a missing object
            // or one without a Slider gives null and skips both branches.
            if (slider?.gameObject.activeSelf == false) Console.WriteLine(w[1] + " is hidden and can't be touched");
            else if (slider != null) slider.value = float.Parse(w[2]);
            break;
        case "shake":
            Input.acceleration = new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]));
            break;
        case "drag":
            var from = Find(w[1])?.GetComponent<AnswerSlot>();
            var to = Find(w[2])?.GetComponent<AnswerSlot>();
            if (from == null || to == null) break;
            // Replays a pointer drag's handler order with null event data: begin and drag on the
            // source, drop on the target, end on the source.
            from.OnBeginDrag(null);
            from.OnDrag(null);
            to.OnDrop(null);
            from.OnEndDrag(null);
            break;
        case "fade": UiEvent<FadeInImage>(fade => fade.StartFadeInImage()); break;
        case "load": UiEvent<LoadNewScene>(load => load.LoadNewSceneFunc()); break;
        case "play": UiEvent<PlaySoundFromList>(list => list.PlayAudioClipFromList(int.Parse(w[1]))); break;
        // Clip indexes pick from the bank on an active object; with no bank, or an index past the
        // array, the exception goes to the loop's catch.
        case "music": UiEvent<AudioManager>(m => m.UpdateMusicWithCrossFade(Bank().audioClips[int.Parse(w[1])])); break;
        case "sfx": UiEvent<AudioManager>(m => m.PlaySFX(Bank().soundClips[int.Parse(w[1])])); break;
        case "show":
        case "hide":
            Find(w[1])?.SetActive(w[0] == "show");
            break;
        default:
            Console.WriteLine("unknown command");
            break;
    }
}

GameObject Find(string name)
{
    var found = Engine.objects.FirstOrDefault(o => o.name == name);
    if (found == null) Console.WriteLine("no object " + name);
    return found;
}

AudioBank Bank() => Object.FindObjectOfType<AudioBank>();

void UiEvent<T>(Action<T> call) where T : Component
{
    // Only active objects are searched, so a component on a hidden object is reported as missing.
    var target = Object.FindObjectOfType<T>();
    if (target == null) Console.WriteLine($"no {typeof(T).Name} in the scene");
    else call(target);
}

void Show()
{
    foreach (var o in Engine.objects)
    {
        var text = $"  {o.name} {(o.activeSelf ? "on" : "off")}";
        if (o.GetComponent<Slider>() is Slider s) text += $" value {s.value:0.00}";
        if (o.GetComponent<Image>() is Image i) text += $" alpha {i.color.a:0.00} sprite {i.sprite?.name ?? "none"}";
        Console.WriteLine(text);
    }
}
