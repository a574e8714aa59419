// The host's part in place of the phone's screen and touch: one typed command a line becomes a
// click, a value, a swipe, frames, a pause, a look at the screen or a quit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shell
{
    readonly TextWriter output;

    public Shell(TextWriter output) { this.output = output; }

    /// <summary>Scene 0 and its first frame.</summary>
    public void Start()
    {
        Host.Load(0);
        Frame();
    }

    /// <summary>
    /// Runs one host frame with the given touches. It prints the scene's index and name, such as
    /// scene 3 Game, only when the active scene's name changed during that frame.
    /// </summary>
    void Frame(params Touch[] touches)
    {
        var before = SceneManager.GetActiveScene();
        Host.Frame(touches);
        var now = SceneManager.GetActiveScene();
        if (now.name != before.name) output.WriteLine($"scene {now.buildIndex} {now.name}");
    }

    public void Run(string line)
    {
        // A line splits into at most three words, and the third keeps any spaces inside it, so set
        // inputField My Channel puts My Channel in the field.
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // An empty line gives an empty command and lands in the default case.
        string command = words.Length > 0 ? words[0] : "";
        string name = words.Length > 1 ? words[1] : null;
        switch (command)
        {
            // The when guards send a command that is missing words to the default case, so click
            // alone prints unknown command.
            case "click" when name != null:
                var button = GameObject.Find(name)?.GetComponent<Button>();
                if (button == null) { output.WriteLine($"no button {name} on screen"); return; }
                if (!TakesClicks(button.transform)) { output.WriteLine($"{name} takes no clicks"); return; }
                Host.Safely(button.onClick.Invoke);
                break;
            case "set" when words.Length == 3:
                var target = GameObject.Find(name);
                var slider = target?.GetComponent<Slider>();
                var field = target?.GetComponent<InputField>();
                // A slider wins over an input field. A value that is not a number falls through to
                // the field, and with no field to the message. InvariantCulture reads 0.5 with a
                // dot, whatever the machine's locale.
                if (slider != null && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var value)) Host.Safely(() => slider.value = value);
                else if (field != null) field.text = words[2];
                else { output.WriteLine($"no slider or input field {name} on screen"); return; }
                break;
            case "swipe" when words.Length == 3:
                // A swipe is a single frame carrying one touch, so the return skips the extra
                // frame below.
                Frame(new Touch { deltaPosition = new Vector2(Number(name), Number(words[2])) });
                return;
            case "wait" when name != null:
                // Seconds become frames at 60 a second, rounded: wait 1.5 runs 90 frames and wait
                // 0 runs none, stopping early once the app has quit.
                for (int i = (int)Math.Round(Number(name) * 60); i > 0 && !Application.hasQuit; i--) Frame();
                return;
            case "pause":
                Host.Pause();
                break;
            case "show":
                Show();
                break;
            case "quit":
                Application.Quit();
                return;
            default:
                output.WriteLine($"unknown command: {line}");
                return;
        }
        // Click, set, pause and show are each followed by one frame before the next line is read.
        if (!Application.hasQuit) Frame();
    }

    /// <summary>As Unity's event system: a CanvasGroup above that lets taps through or is not interactable keeps the click off.</summary>
    static bool TakesClicks(Transform t) =>
        t == null || (t.GetComponent<CanvasGroup>() is not CanvasGroup g || g.interactable && g.blocksRaycasts) && TakesClicks(t.parent);

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static string F(float value) => value.ToString(CultureInfo.InvariantCulture);

    void Show()
    {
        // Only active objects that have at least one listed part get a line; Text is quoted with
        // newlines escaped, so each object stays on one line.
        foreach (var go in Host.Objects.Where(o => o.activeInHierarchy))
        {
            var parts = go.GetComponent<Text>() is Text t ? new[] { "\"" + t.text.Replace("\n", "\\n") + "\"" } : new string[0];
            if (go.GetComponent<Image>() is Image image) parts = parts.Append("sprite " + image.sprite?.name).ToArray();
            if (go.GetComponent<Slider>() is Slider slider) parts = parts.Append("value " + F(slider.value)).ToArray();
            if (go.GetComponent<ProgressBar>() is ProgressBar bar) parts = parts.Append("percent " + F(bar.currentPercent)).ToArray();
            if (go.GetComponent<CanvasGroup>() is CanvasGroup group) parts = parts.Append("alpha " + F(group.alpha)).ToArray();
            if (go.transform is RectTransform r && (r.offsetMin.x != 0 || r.offsetMin.y != 0 || r.offsetMax.x != 0 || r.offsetMax.y != 0))
                parts = parts.Append($"offsets {r.offsetMin} {r.offsetMax}").ToArray();
            // Animators that were never asked to play have a null state and add nothing.
            if (go.GetComponent<Animator>()?.state is string state) parts = parts.Append("playing " + state).ToArray();
            if (parts.Length > 0) output.WriteLine($"{go.name}: {string.Join(", ", parts)}");
        }
        var games = PlayGamesPlatform.Instance;
        output.WriteLine("play games: " + (Social.localUser.authenticated ? "signed in" : "not signed in"));
        // The platform lines appear only once InitializeInstance has made an instance; the sign-in
        // and ads lines are always printed.
        if (games != null)
        {
            output.WriteLine("scores: " + string.Join(", ", games.Scores.Select(s => $"{s.Key} {s.Value}")));
            output.WriteLine("achievements: " + string.Join(", ", games.Achievements.Select(a => $"{a.Key} {a.Value}")
                .Concat(games.Steps.Select(s => $"{s.Key} {s.Value} steps"))));
            output.WriteLine("events: " + string.Join(", ", games.EventCounts.Select(e => $"{e.Key} {e.Value}")));
            output.WriteLine("screens shown: " + string.Join(", ", games.Screens));
        }
        output.WriteLine("ads: " + string.Join(", ", AdLog.Entries));
    }
}
