/*
 * Each input line is split on spaces, and its first word picks one action. axis, touch and tilt
 * only set input for later frames; wait and press run frames; click calls a script method; show
 * prints the scene and its top-level objects. A missing word, a bad number, an unknown object or
 * an exception from the called method all end in the catch, which prints the usage line and reads
 * on.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host: registers the build list, loads scene 0 and plays the commands read from standard input.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
Engine.Load(0);
string line;
while (!Application.quit && (line = Console.ReadLine()) != null)
{
    // An empty line gives no words, so w[0] throws and the usage line is printed.
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (w[0])
        {
            case "wait": Engine.Run(float.Parse(w[1])); break;
            case "axis": Input.axes[w[1]] = float.Parse(w[2]); break;
            // press runs its frame at once because Frame clears Input.down at its end, so the
            // button is down for exactly one frame.
            case "press": Input.down.Add(w[1]); Engine.Frame(); break;
            case "touch":
                Input.touches.Clear();
                Input.touches.AddRange(w.Skip(1).Select(x => new Touch { position = new Vector2(float.Parse(x), 0) }));
                break;
            case "tilt": Input.acceleration = new Vector3(float.Parse(w[1]), 0); break;
            case "click": Click(w); break;
            case "show": Show(); break;
            default: throw new FormatException();
        }
    }
    catch (Exception)
    {
        Console.WriteLine("usage: wait S | axis NAME V | press NAME | touch X... | tilt X | click OBJECT METHOD [ARG] | show");
    }
}

// A UI button's click: the method of the script on the active object, then the frame it happens in.
static void Click(string[] w)
{
    var (script, method) = GameObject.Find(w[1]).GetComponents<MonoBehaviour>()
        .Select(s => (s, s.GetType().GetMethod(w[2]))).First(p => p.Item2 != null);
    method.Invoke(script, method.GetParameters().Select(p => Convert.ChangeType(w[3], p.ParameterType)).ToArray());
    Engine.Frame();
}

static void Show()
{
    var scene = SceneManager.GetActiveScene();
    Console.WriteLine($"scene {scene.buildIndex} {scene.name}, timeScale {Time.timeScale}");
    foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
    {
        var text = t.GetComponent<Text>();
        Console.WriteLine($"  {t.gameObject.name} {t.gameObject.tag} {t.position.x:0.00} {t.position.y:0.00}" + (text ? $" \"{text.text}\"" : ""));
    }
}
