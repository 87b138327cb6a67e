// The host's part of the game: what Unity does around the scripts, and no more. It makes the
// scene's GameInterface object, runs frames, and turns typed lines into input:
//   wait S | click Page/Path | tap X Y | swipe X1 Y1 X2 Y2 | tree [Object] | open Page [n]
//   call Page Method [args] | guide StepClass [paths|ints] | state GSName | quit
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Registered with PlayerControlManager in Main, so every gesture that is reported shows up in the
/// output as a "gesture" line.
/// </summary>
class GesturePrinter : IGesture
{
    public void onDoGesture(EGestureType gesture)
    {
        Console.WriteLine("gesture " + gesture);
    }
}

static class Program
{
    /// <summary>
    /// Seconds are turned into frames with this step: "wait 1" gives 1 / (1/30) = 30 frames, and
    /// "wait 0.1" rounds to 3.
    /// </summary>
    const float FrameTime = 1f / 30f;
    /// <summary>
    /// Type looks names up only in the assembly that holds GameInterface, so page, step and state
    /// names must be types of that assembly.
    /// </summary>
    static readonly Assembly Game = typeof(GameInterface).Assembly;

    static int Main()
    {
        GameObject scene = new GameObject("GameInterface");
        // Adding the component runs GameInterface.Awake, which loads config and player data,
        // starts the systems and switches to GSMain.
        scene.AddComponent<GameInterface>();
        // SendMessage reaches the private OnLevelWasLoaded, which hands level 0 to each system.
        scene.SendMessage("OnLevelWasLoaded", 0);
        PlayerControlManager.Instance.RegisterNotify(new GesturePrinter());
        // Delegate.Combine refuses delegates of different types, so this listener must be
        // Action<object> to sit beside DLGamePanel's listener under the same name.
        MessageCenter.Instance.AddListener<object>(BindingDataBase.ClassType.GuideCheck.ToString(), id => Console.WriteLine("GuideCheck " + id));
        // One frame runs so that the first Update has happened before any command is read.
        Frames(1);

        int failed = 0;
        string line;
        // Input ends on "quit" or at the end of input; the exit code is 1 if any command threw.
        while ((line = Console.ReadLine()) != null)
        {
            // Repeated spaces give no empty words, and a blank line is skipped.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            if (words[0] == "quit")
                break;
            try
            {
                // A failing command is counted and printed, and the script goes on with the next
                // line.
                Run(words);
            }
            catch (Exception e)
            {
                failed++;
                Console.WriteLine("error: " + e.Message);
            }
        }
        return failed == 0 ? 0 : 1;
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                Frames((int)Math.Round(float.Parse(words[1]) / FrameTime));
                break;
            case "click":
                StandIn.Click(Find(words[1]));
                Frames(1);
                break;
            case "tap":
                // A tap is a press whose start and end are the same point, so all four moves stay
                // in place.
                Press(Num(words[1]), Num(words[2]), Num(words[1]), Num(words[2]));
                break;
            case "swipe":
                Press(Num(words[1]), Num(words[2]), Num(words[3]), Num(words[4]));
                break;
            case "tree":
                // With no argument the whole canvas is dumped; a given name is looked up with
                // GameObject.Find, anywhere in the scene.
                Console.Write(StandIn.Dump(words.Length > 1 ? GameObject.Find(words[1]).transform : UIManager.Instance.GetCanvasTrans()));
                break;
            case "open":
                // CreateAndGetUIPage is generic, so it is reached by reflection; the optional
                // number becomes the page's data. DoNotWrapExceptions lets the game's own message
                // reach the catch in Main.
                object page = GameStateManager.Instance.pCurrentGS.GetType().GetMethod("CreateAndGetUIPage").MakeGenericMethod(Type(words[1]))
                    .Invoke(GameStateManager.Instance.pCurrentGS, BindingFlags.DoNotWrapExceptions, null, new object[] { words.Length > 2 ? int.Parse(words[2]) : null, null }, null);
                ((UIBoxBase)page).Show();
                Frames(1);
                break;
            case "call":
                // The part of words[1] before the first '/' names the component type, and the
                // whole of it is the path: "A/B" takes component A from the object at A/B.
                Component target = Find(words[1]).GetComponent(Type(words[1]));
                // This takes the first public method with that name and as many parameters as
                // words given; overloads with the same count are not told apart.
                MethodInfo method = target.GetType().GetMethods().First(m => m.Name == words[2] && m.GetParameters().Length == words.Length - 3);
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, Args(method.GetParameters(), words.Skip(3)), null);
                Frames(1);
                break;
            case "guide":
                // The constructor is chosen by argument count in the same way, and its arguments
                // are converted by Args.
                ConstructorInfo ctor = Type(words[1]).GetConstructors().First(c => c.GetParameters().Length == words.Length - 2);
                GuideManager.Instance.StartGuide((IGuide)ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, Args(ctor.GetParameters(), words.Skip(2)), null));
                Frames(1);
                break;
            case "state":
                // ChangeGS leaves the current state and pushes it onto the history before the new
                // state starts.
                typeof(GameStateManager).GetMethod("ChangeGS").MakeGenericMethod(Type(words[1]))
                    .Invoke(GameStateManager.Instance, BindingFlags.DoNotWrapExceptions, null, null, null);
                Frames(1);
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
    }

    static void Frames(int count)
    {
        // A count of 0, e.g. "wait 0", runs no frame.
        for (int i = 0; i < count; i++)
            StandIn.Frame(FrameTime);
    }

    /// <summary>
    /// Presses at one point, moves to the other over a few frames, and releases.
    /// </summary>
    static void Press(float x1, float y1, float x2, float y2)
    {
        StandIn.Mouse(x1, y1, true);
        Frames(1);
        // Each step covers a quarter of the way: "swipe 0 0 100 0" presses at 0, moves through 25,
        // 50, 75 and 100, and releases at 100, taking six frames in all.
        for (int step = 1; step <= 4; step++)
        {
            StandIn.Mouse(x1 + (x2 - x1) * step / 4, y1 + (y2 - y1) * step / 4, true);
            Frames(1);
        }
        StandIn.Mouse(x2, y2, false);
        Frames(1);
    }

    static float Num(string word)
    {
        // float.Parse follows the current culture's decimal separator.
        return float.Parse(word);
    }

    static Type Type(string name)
    {
        // Everything from the first '/' on is dropped: "PassInfoPanel/DetailBoard" gives
        // PassInfoPanel.
        string typeName = name.Split('/')[0];
        return Game.GetType(typeName) ?? throw new ArgumentException("no such page, step or state: " + typeName);
    }

    /// <summary>
    /// The object at a path below the canvas, e.g. PassInfoPanel/DetailBoard/StartBtn.
    /// </summary>
    static GameObject Find(string path)
    {
        Transform found = UIManager.Instance.GetCanvasTrans().Find(path);
        // Inactive objects are refused, so a command cannot act on UI that is not shown.
        if (found == null || !found.gameObject.activeInHierarchy)
            throw new ArgumentException("nothing shown at " + path);
        return found.gameObject;
    }

    /// <summary>
    /// Typed words as arguments: numbers, or the element of the parameter's type at a path.
    /// </summary>
    static object[] Args(ParameterInfo[] parameters, System.Collections.Generic.IEnumerable<string> words)
    {
        // Zip stops at the shorter sequence; callers pick members whose parameter count equals the
        // word count.
        return parameters.Zip(words, (parameter, word) =>
        {
            Type type = parameter.ParameterType;
            if (type == typeof(int))
                return int.Parse(word);
            if (type == typeof(string))
                return word;
            GameObject go = Find(word);
            if (type == typeof(GameObject))
                return go;
            // Any other type must derive from UIElement, or the cast throws; an existing component
            // is reused, else one is added, and Create runs in both cases.
            UIElement element = (UIElement)go.GetComponent(type) ?? (UIElement)go.AddComponent(type);
            element.Create();
            return (object)element;
        }).ToArray();
    }
}
