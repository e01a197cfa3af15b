/*
 * Runs a fill-in-the-missing-number quiz. Start shows the first sequence with one element blanked,
 * CheckAnswer compares the typed number to the stored answer, and NextSequence moves through the
 * sequences until none remain. While sequences remain, only one of the check and next buttons is
 * interactable at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Testing : MonoBehaviour
{
    public TextMeshProUGUI sequenceText;
    public TMP_InputField answerInput;
    public Button checkButton;
    public Button nextButton;
    public TextMeshProUGUI resultText;

    private int[][] sequences = new int[][]
    {
        new int[] {2, 4, 6, 8, 10},
        new int[] {1, 3, 5, 7, 9},
        new int[] {10, 20, 30, 40, 50}
    };
    /// <summary>
    /// Each entry is the blanked position for the sequence at the same index in sequences, so both
    /// arrays need the same length.
    /// </summary>
    private int[] missingIndices = new int[] { 3, 2, 4 };

    private int currentSequenceIndex = 0;
    private int correctAnswer;

    void Start()
    {
        SetSequence(currentSequenceIndex);
        nextButton.interactable = false;
    }

    void SetSequence(int sequenceIndex)
    {
        int[] seq = sequences[sequenceIndex];
        int missingIdx = missingIndices[sequenceIndex];
        // Set correct answer based on the missing element in the sequence
        correctAnswer = seq[missingIdx];
        // Replace the missing element with 0 for display purposes
        seq[missingIdx] = 0;
        DisplaySequence(seq, missingIdx);
    }

    void DisplaySequence(int[] seq, int missingIdx)
    {
        sequenceText.text = "Sequence: ";
        // For the first sequence the blank is at index 3, so correctAnswer becomes 8 and the text
        // reads "Sequence: 2 4 6 _ 10 ".
        for (int i = 0; i < seq.Length; i++)
        {
            if (i == missingIdx)
            {
                sequenceText.text += "_ ";
            }
            else
            {
                sequenceText.text += seq[i] + " ";
            }
        }
    }

    public void CheckAnswer()
    {
        // Stopping earlier Display coroutines keeps an older two-second timer from clearing the
        // message this check shows.
        StopAllCoroutines();
        if (int.TryParse(answerInput.text, out int answer))
        {
            if (answer == correctAnswer)
            {
                resultText.text = $"Correct! The answer is {correctAnswer}.";
                checkButton.interactable = false;
                nextButton.interactable = true;
            }
            else
            {
                StartCoroutine(Display("Incorrect. Try again.!"));
            }
        }
        else
        {
            StartCoroutine(Display("Please enter a valid number."));
        }
        // The field is cleared after every check, whether the answer was right, wrong or not a
        // number.
        answerInput.text = "";
    }

    public void NextSequence()
    {
        nextButton.interactable = false;
        checkButton.interactable = true;
        currentSequenceIndex++;
        // After the third sequence the index reaches 3, so both buttons are disabled and the quiz
        // ends.
        if (currentSequenceIndex < sequences.Length)
        {
            SetSequence(currentSequenceIndex);
            resultText.text = "";
        }
        else
        {
            resultText.text = "No more sequences.";
            sequenceText.text = "";
            nextButton.interactable = false;
            checkButton.interactable = false;
        }
    }

    private IEnumerator Display(string message)
    {
        resultText.text = message;
        yield return new WaitForSeconds(2f);
        resultText.text = "";
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
