/*
 * Plays both example scenes under xUnit: the quiz through all three sequences to quitting, its
 * timed messages against MonoBehaviour.Tick, and the mover's flat movement and wall-only colour
 * change. The clock and pending coroutines live in MonoBehaviour's static fields, so the tests
 * share them.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void QuizPlaysAllSequencesThenQuits()
    {
        var quiz = Scene.Quiz();
        foreach (var (sequence, answer) in new[] { ("2 4 6 _ 10", "8"), ("1 3 _ 7 9", "5"), ("10 20 30 40 _", "50") })
        {
            // Each sequence shows with a trailing space, and Next stays disabled until a correct
            // answer.
            Assert.Equal(($"Sequence: {sequence} ", false), (quiz.sequenceText.text, quiz.nextButton.interactable));
            quiz.answerInput.text = answer;
            quiz.CheckAnswer();
            Assert.Equal(($"Correct! The answer is {answer}.", false, true), (quiz.resultText.text, quiz.checkButton.interactable, quiz.nextButton.interactable));
            quiz.NextSequence();
        }
        Assert.Equal(("", "No more sequences.", false, false), (quiz.sequenceText.text, quiz.resultText.text, quiz.checkButton.interactable, quiz.nextButton.interactable));
        quiz.QuitGame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void WrongAnswerMessagesLastTwoSeconds()
    {
        var quiz = Scene.Quiz();
        // After 2 s the first wrong answer's message has cleared; after 1.5 s each later message
        // still shows, and the input is empty every time.
        foreach (var (answer, seconds, result) in new[] { ("5", 2f, ""), ("", 1.5f, "Please enter a valid number."), ("5", 1.5f, "Incorrect. Try again.!"), ("8", 1.5f, "Correct! The answer is 8.") })
        {
            quiz.answerInput.text = answer;
            quiz.CheckAnswer();
            MonoBehaviour.Tick(seconds);
            Assert.Equal(("", result), (quiz.answerInput.text, quiz.resultText.text));
        }
    }

    [Fact]
    public void MoverMovesFlatAndChangesOnlyAtAWall()
    {
        var mover = Scene.Mover();
        MonoBehaviour.Tick(0.5f);
        mover.SendMessage("Update");
        var moved = mover.transform.position;
        // One 0.5 s frame moves 2.5 units with y at 0, a speed of 5 per second.
        Assert.Equal((0, 2.5), (moved.y, System.Math.Round(moved.magnitude, 4)));
        var material = mover.GetComponent<Renderer>().material;
        var color = material.color;
        mover.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject() });
        mover.SendMessage("Update");
        // deltaTime is still 0.5, so after the untagged hit the second Update repeats the same
        // step and the colour holds.
        Assert.Equal((color, moved * 2), (material.color, mover.transform.position));
        mover.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "Wall" } });
        Assert.NotEqual(color, material.color);
    }
}
