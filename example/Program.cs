// Plays the Unity player for the calculator: builds the scene, calls Start on the scripts,
// turns each typed line into a tap or key press, and runs one frame.
using System;
using UnityEngine;
using UnityEngine.UI;

var scene = new Scene();
string line;
// Stops at end of input, or after the frame in which Application.quitting was raised.
while (!scene.quit && (line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Tap(line.Trim()));
}

public class Scene
{
    public readonly CalcManager calc = new CalcManager
    {
        displayFeet = new Text(),
        displayInches = new Text(),
        equals = new Button(),
        ftHighlight = new Button(),
        inHighlight = new Button(),
        minusHighlight = new Button(),
        plusHighlight = new Button(),
        highlight = new Color(1f, 0.8f, 0f)
    };
    public readonly GetAd ad = new GetAd();
    public readonly GoWebsite website = new GoWebsite();
    public bool quit;

    public Scene()
    {
        Application.quitting += () => quit = true;
        // Start runs before any tap, as Unity runs Start before the first Update.
        calc.SendMessage("Start");
        ad.SendMessage("Start");
    }

    // Taps one button or presses one key, runs one frame, and returns the displays, the active one marked.
    public string Tap(string tap)
    {
        Button button = tap switch
        {
            "ft" => calc.ftHighlight,
            "in" => calc.inHighlight,
            "+" => calc.plusHighlight,
            "-" => calc.minusHighlight,
            "=" => calc.equals,
            _ => null
        };
        // A tap with no button always goes through. A button that is not interactable ignores the
        // tap, but the frame below still runs.
        if (button == null || button.interactable)
        {
            switch (tap)
            {
                case "ft": case "in": calc.FootInchToggle(tap == "ft"); break;
                case "+": calc.PlusButton(); break;
                case "-": calc.MinusButton(); break;
                case "=": calc.Equals(); break;
                case "convert": calc.Convert(); break;
                case "clear": calc.Clear(); break;
                case "del": calc.Delete(); break;
                case "ad": ad.ShowAd(); break;
                case "web": website.GoToWebsite(); break;
                // The key counts as down only during this frame's Update calls. It is reset after
                // them.
                case "esc": Input.keyDown = KeyCode.Escape; break;
                default:
                    // Only a single ASCII digit is entered. Any other unknown word still runs an
                    // empty frame.
                    if (tap.Length == 1 && char.IsAsciiDigit(tap[0])) calc.AddDigitsToScreen(tap);
                    break;
            }
        }
        calc.SendMessage("Update");
        ad.SendMessage("Update");
        Input.keyDown = KeyCode.None;
        // Any colour other than the highlight reads as inches, so the two buttons' colours decide
        // the marker.
        string active = calc.ftHighlight.colors.normalColor == calc.highlight ? "ft" : "in";
        return $"{calc.displayFeet.text}' {calc.displayInches.text}\" [{active}]";
    }
}
