// Plays the Unity engine's part for src/.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Only the single argument mover runs the 300-frame moving scene instead of the quiz.
if (args is ["mover"])
{
    var mover = Scene.Mover();
    // One Wall-tagged collision is built once and sent on every hit.
    var wall = new Collision { gameObject = new GameObject { tag = "Wall" } };
    for (int frame = 1; frame <= 300; frame++)
    {
        var was = mover.transform.position;
        // Tick sets Time.deltaTime to 0.02 before Update reads it, so 300 frames cover 6 seconds.
        MonoBehaviour.Tick(0.02f);
        mover.SendMessage("Update");
        var now = mover.transform.position;
        // The arena is the square where x and z stay within 5 of zero; a step beyond it counts as
        // hitting a wall.
        if (Math.Abs(now.x) > 5 || Math.Abs(now.z) > 5)
        {
            // Rolling back first keeps the printed position inside the arena.
            mover.transform.position = was;
            mover.SendMessage("OnCollisionEnter", wall);
            var color = mover.GetComponent<Renderer>().material.color;
            Console.WriteLine($"frame {frame}: hit a wall at {(was.x, was.z)}, new colour {(color.r, color.g, color.b)}");
        }
    }
    return;
}

var quiz = Scene.Quiz();
var clock = System.Diagnostics.Stopwatch.StartNew();
void Print() => Console.WriteLine($"{quiz.sequenceText.text}\n{quiz.resultText.text}");
Print();
// Print follows every line, quit included, before the loop checks for quitting or end of input.
for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null; Print())
{
    // Real seconds between lines feed the coroutine clock, so timed messages clear only if the
    // user waited long enough.
    MonoBehaviour.Tick((float)clock.Elapsed.TotalSeconds);
    clock.Restart();
    if (line == "quit")
        quiz.QuitGame();
    else if (line == "next" && quiz.nextButton.interactable)
        quiz.NextSequence();
    else if (line != "next" && quiz.checkButton.interactable)
    {
        quiz.answerInput.text = line;
        quiz.CheckAnswer();
    }
}

public static class Scene
{
    public static Testing Quiz()
    {
        var canvas = new GameObject();
        var quiz = canvas.AddComponent<Testing>();
        quiz.sequenceText = canvas.AddComponent<TextMeshProUGUI>();
        quiz.answerInput = canvas.AddComponent<TMP_InputField>();
        // Both buttons share one type, so GetComponent<Button> on this object would return only
        // the check button.
        quiz.checkButton = canvas.AddComponent<Button>();
        quiz.nextButton = canvas.AddComponent<Button>();
        quiz.resultText = canvas.AddComponent<TextMeshProUGUI>();
        canvas.SendMessage("Start");
        return quiz;
    }

    public static GameObject Mover()
    {
        var mover = new GameObject();
        mover.AddComponent<Renderer>();
        mover.AddComponent<Test>();
        mover.SendMessage("Start");
        return mover;
    }
}
